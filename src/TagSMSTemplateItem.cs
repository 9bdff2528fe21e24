/*
 * Holds one record of plain values: a numeric ID, two strings labelled name and subject, and five
 * slots each of long, string, DateTime, double and bool. Every property reads or writes its own
 * private field with no checks. The constructor gives each slot a starting value, so a new
 * instance never holds null strings.
 */
namespace SMS_Announcer
{
    public class TagSMSTemplateItem 
    {
        #region Private Members
		
        /// <summary>
        /// Starts at 0 from the constructor, and nothing in this class keeps it unique or positive.
        /// </summary>
        private long m_lID;
        /// <summary>
        /// Name and subject start as empty strings rather than null, but the setters accept null
        /// afterwards.
        /// </summary>
        private string m_strTemplateName;
        private string m_strTemplateSubject;
        /// <summary>
        /// Five numbered slots per type follow. Each slot is independent, and nothing else in this
        /// class reads any of them.
        /// </summary>
        private long m_lResInt1;
        private long m_lResInt2;
        private long m_lResInt3;
        private long m_lResInt4;
        private long m_lResInt5;
        private string m_strResString1;
        private string m_strResString2;
        private string m_strResString3;
        private string m_strResString4;
        private string m_strResString5;
        /// <summary>
        /// DateTime is a value type, so these fields would default to DateTime.MinValue; the
        /// constructor replaces that with the current local time.
        /// </summary>
        private System.DateTime m_ResDateTime1;
        private System.DateTime m_ResDateTime2;
        private System.DateTime m_ResDateTime3;
        private System.DateTime m_ResDateTime4;
        private System.DateTime m_ResDateTime5;
        private double m_dResDouble1;
        private double m_dResDouble2;
        private double m_dResDouble3;
        private double m_dResDouble4;
        private double m_dResDouble5;
        private bool m_bResBoolean1;
        private bool m_bResBoolean2;
        private bool m_bResBoolean3;
        private bool m_bResBoolean4;
        private bool m_bResBoolean5;

        #endregion

        #region Constructors
        /// <summary>
        /// Sets every property through its setter rather than relying on field defaults, so strings
        /// begin empty and dates begin at the moment of construction.
        /// </summary>
        public TagSMSTemplateItem()
        {
            ID = 0;
            TemplateName = "";
            TemplateSubject = "";
            ResInt1 = 0;
            ResInt2 = 0;
            ResInt3 = 0;
            ResInt4 = 0;
            ResInt5 = 0;
            ResString1 = "";
            ResString2 = "";
            ResString3 = "";
            ResString4 = "";
            ResString5 = "";
            // System.DateTime.Now is read once per slot, so the five stamps can differ by a few
            // ticks; compare them with a tolerance, not for exact equality.
            ResDateTime1 = System.DateTime.Now;
            ResDateTime2 = System.DateTime.Now;
            ResDateTime3 = System.DateTime.Now;
            ResDateTime4 = System.DateTime.Now;
            ResDateTime5 = System.DateTime.Now;
            // Doubles and booleans get the same values their fields would already hold, so these
            // assignments only make the starting state explicit.
            ResDouble1 = 0;
            ResDouble2 = 0;
            ResDouble3 = 0;
            ResDouble4 = 0;
            ResDouble5 = 0;
            ResBoolean1 = false;
            ResBoolean2 = false;
            ResBoolean3 = false;
            ResBoolean4 = false;
            ResBoolean5 = false;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Plain get/set pass-through. The same pattern repeats for every property below, so no
        /// setter validates, trims or converts its value.
        /// </summary>
        public long ID
        {
            get { return m_lID; }
            set { m_lID = value; }
        }
        public string TemplateName
        {
            get { return m_strTemplateName; }
            set { m_strTemplateName = value; }
        }
        public string TemplateSubject
        {
            get { return m_strTemplateSubject; }
            set { m_strTemplateSubject = value; }
        }
        public long ResInt1
        {
            get { return m_lResInt1; }
            set { m_lResInt1 = value; }
        }
        public long ResInt2
        {
            get { return m_lResInt2; }
            set { m_lResInt2 = value; }
        }
        public long ResInt3
        {
            get { return m_lResInt3; }
            set { m_lResInt3 = value; }
        }
        public long ResInt4
        {
            get { return m_lResInt4; }
            set { m_lResInt4 = value; }
        }
        public long ResInt5
        {
            get { return m_lResInt5; }
            set { m_lResInt5 = value; }
        }
        /// <summary>
        /// A null assigned here is stored as null; only the constructor guarantees empty strings.
        /// </summary>
        public string ResString1
        {
            get { return m_strResString1; }
            set { m_strResString1 = value; }
        }
        public string ResString2
        {
            get { return m_strResString2; }
            set { m_strResString2 = value; }
        }
        public string ResString3
        {
            get { return m_strResString3; }
            set { m_strResString3 = value; }
        }
        public string ResString4
        {
            get { return m_strResString4; }
            set { m_strResString4 = value; }
        }
        public string ResString5
        {
            get { return m_strResString5; }
            set { m_strResString5 = value; }
        }
        /// <summary>
        /// Until set, each DateTime slot returns the local time captured when the object was built,
        /// not a fixed marker. A caller therefore cannot tell an untouched slot from one set to
        /// that same moment.
        /// </summary>
        public System.DateTime ResDateTime1
        {
            get { return m_ResDateTime1; }
            set { m_ResDateTime1 = value; }
        }
        public System.DateTime ResDateTime2
        {
            get { return m_ResDateTime2; }
            set { m_ResDateTime2 = value; }
        }
        public System.DateTime ResDateTime3
        {
            get { return m_ResDateTime3; }
            set { m_ResDateTime3 = value; }
        }
        public System.DateTime ResDateTime4
        {
            get { return m_ResDateTime4; }
            set { m_ResDateTime4 = value; }
        }
        public System.DateTime ResDateTime5
        {
            get { return m_ResDateTime5; }
            set { m_ResDateTime5 = value; }
        }
        public double ResDouble1
        {
            get { return m_dResDouble1; }
            set { m_dResDouble1 = value; }
        }
        public double ResDouble2
        {
            get { return m_dResDouble2; }
            set { m_dResDouble2 = value; }
        }
        public double ResDouble3
        {
            get { return m_dResDouble3; }
            set { m_dResDouble3 = value; }
        }
        public double ResDouble4
        {
            get { return m_dResDouble4; }
            set { m_dResDouble4 = value; }
        }
        public double ResDouble5
        {
            get { return m_dResDouble5; }
            set { m_dResDouble5 = value; }
        }
        public bool ResBoolean1
        {
            get { return m_bResBoolean1; }
            set { m_bResBoolean1 = value; }
        }
        public bool ResBoolean2
        {
            get { return m_bResBoolean2; }
            set { m_bResBoolean2 = value; }
        }
        public bool ResBoolean3
        {
            get { return m_bResBoolean3; }
            set { m_bResBoolean3 = value; }
        }
        public bool ResBoolean4
        {
            get { return m_bResBoolean4; }
            set { m_bResBoolean4 = value; }
        }
        public bool ResBoolean5
        {
            get { return m_bResBoolean5; }
            set { m_bResBoolean5 = value; }
        }
        #endregion
    }
}
