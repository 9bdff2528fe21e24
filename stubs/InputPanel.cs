// Stand-in for the device's soft input panel (Microsoft.WindowsCE.Forms.InputPanel): there is no
// soft keyboard here, so it is never enabled and the whole working area stays visible.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        public bool Enabled
        {
            get { return false; }
        }

        public Rectangle VisibleDesktop
        {
            get { return Screen.PrimaryScreen.WorkingArea; }
        }

        // Enabled never changes, so the event never fires.
        public event EventHandler EnabledChanged
        {
            add { }
            remove { }
        }
    }
}
