using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SMS_Announcer.Tests
{
    /// <summary>
    /// Each test starts from an empty program state in the test HOME, and answers the program's
    /// modal dialogs from timers started before the call that opens them.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private readonly List<Timer> m_Timers = new List<Timer>();

        protected UiTest()
        {
            // The program keeps its data in HOME, which Mono reads once: the test run's HOME
            // must be a temporary folder of its own.
            if (Home.StartsWith(Path.GetTempPath()) == false)
            {
                throw new InvalidOperationException("Run the tests with HOME set to a temporary folder, as the README says.");
            }

            if (Directory.Exists(Path.Combine(Home, "SMSAnnouncer")))
            {
                Directory.Delete(Path.Combine(Home, "SMSAnnouncer"), true);
            }
            File.Delete(Path.Combine(Home, "Contacts.xml"));
            File.Delete(Path.Combine(Home, "Outbox.txt"));
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\SMS Announcer", false);
        }

        public void Dispose()
        {
            m_Timers.ForEach(timer => timer.Dispose());
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Runs the action once a visible form whose type has this name is open.
        /// </summary>
        protected void When(string strFormType, Action<Form> action)
        {
            Timer timer = new Timer();
            timer.Interval = 20;
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == strFormType && f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    action(form);
                }
            };
            m_Timers.Add(timer);
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box and hands on its caption and text.
        /// </summary>
        protected void AnswerMessageBox(DialogResult result, Action<string> onText)
        {
            When("MessageBoxForm", form =>
            {
                onText(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                form.DialogResult = result;
            });
        }

        protected static void Click(Form form, string strText)
        {
            MenuItem item = Items(form.Menu.MenuItems).First(i => i.Text == strText);
            item.PerformClick();
        }

        protected static IEnumerable<MenuItem> Items(Menu.MenuItemCollection items)
        {
            return items.Cast<MenuItem>().SelectMany(i => new[] { i }.Concat(Items(i.MenuItems)));
        }

        protected static T Find<T>(Form form, string strName) where T : Control
        {
            return (T)form.Controls[strName];
        }

        /// <summary>
        /// Shows the main form, its trial form seen by onTrialForm and answered with Continue.
        /// </summary>
        protected FormSMSTemplates ShowMainForm(Action<Form> onTrialForm = null)
        {
            When("FormRegistration", form =>
            {
                onTrialForm?.Invoke(form);
                Click(form, "Continue");
            });
            FormSMSTemplates formSMSTemplates = new FormSMSTemplates();
            formSMSTemplates.Show();
            return formSMSTemplates;
        }

        protected static ListView TemplateList(Form form)
        {
            return Find<ListView>(form, "listViewSMSTemplates");
        }

        protected static List<string> Names(ListView listView)
        {
            return listView.Items.Cast<ListViewItem>().Select(li => li.Text).ToList();
        }

        protected static void Select(Form form, string strTemplateName)
        {
            TemplateList(form).Items.Cast<ListViewItem>().First(li => li.Text == strTemplateName).Selected = true;
        }
    }
}
