/*
 * Keeps SMS message templates in one XML file inside an SMSAnnouncer folder of a given directory,
 * with an in-memory DataSet as the working copy. InitializeHelper must run first. It creates
 * m_DataSet and sets the file path. When the file is absent it writes the file with its typed
 * schema. It then reads the file into m_DataSet and, on first creation only, adds four sample
 * templates. Listing and fetching read from m_DataSet, while each insert, update or delete changes
 * m_DataSet and then rewrites the whole file with its schema. Rows are matched by a 64-bit ID
 * taken from the clock tick count and copied to and from TagSMSTemplateItem objects field by
 * field.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace SMS_Announcer
{
    public class DBHelper
    {
        /// <summary>
        /// Full path of the data file, set by InitializeHelper; each record method first checks
        /// that a file exists here and does nothing when it does not. For a directory "D:\Data" the
        /// value becomes "D:\Data\SMSAnnouncer\SMSAnnouncerDB.dsdb".
        /// </summary>
        public string m_strDBPath;
        /// <summary>
        /// In-memory copy of the file that all reads and writes go through; it is null until
        /// InitializeHelper runs, and SMSTemplateTable appears in it only once LoadRecords has read
        /// the file.
        /// </summary>
        private DataSet m_DataSet;

        /// <summary>
        /// Does no setup; the object cannot be used until InitializeHelper has been called, since
        /// both the path and the DataSet are set there.
        /// </summary>
        public DBHelper()
        {
        }
        
        public void InitializeHelper(string strDirPath)
        {
            // A new DataSet is made on every call, so calling InitializeHelper again drops the
            // records held in memory and fills a fresh copy from the file at the new path.
            m_DataSet = new DataSet();

            string strCurDir = strDirPath;
            strCurDir += @"\SMSAnnouncer";
            // CreateDirectory does nothing when the folder already exists, so every start can call
            // it.
            Directory.CreateDirectory(strCurDir);

            m_strDBPath = strCurDir + @"\SMSAnnouncerDB.dsdb";

            // CreateDB returns true only when it has just written a new file, so samples are added
            // on the first run alone; an existing file, even one with no rows, gets none.
            bool bAddSamples = CreateDB();

            // This must run before the samples are inserted. The inserts look up SMSTemplateTable
            // in m_DataSet, and that table only exists once the file has been read. If the order
            // were swapped, the lookup would fail inside the catch and no samples would
            // be saved.
            LoadRecords();

            if (bAddSamples)
            {
                InsertSampleTemplates();
            }
        }

        /// <summary>
        /// FileInfo.Exists is false both for a missing path and for a path that names a directory,
        /// so callers treat either case as having no data file.
        /// </summary>
        private bool DBFileExists(string strFilePath)
        {
            FileInfo fi = new FileInfo(strFilePath);
            if (fi.Exists)
            {
                // we found the file
                return true;
            }
            else
            {
                // no file
                return false;
            }
        }

        /// <summary>
        /// Writes a data file holding only the schema when none exists at m_strDBPath, and returns
        /// whether it did; m_strDBPath must already be set. It builds a separate DataSet for this,
        /// so m_DataSet is not touched and has to be filled afterwards by LoadRecords.
        /// </summary>
        public bool CreateDB()
        {
            bool bRetVal = false;

            // An existing file is never overwritten here, so saved templates survive each start.
            if (DBFileExists(m_strDBPath) == true)
            {
                // db file already exists
                return bRetVal;
            }

            bRetVal = true;

            DataTable SMSTemplateTable;
            DataColumn SMSTemplatecolumn;


            // make DataSet
            DataSet dstASMSAnnouncer = new DataSet("SMSAnnouncer_dataset");
            // The DataSet name and namespace are written into the file as its root element name
            // and XML namespace.
            dstASMSAnnouncer.Namespace = "SMSAnnouncer_namespace";

            // make SMSTemplateTable
            SMSTemplateTable = new DataTable("SMSTemplateTable");

            // Create new DataColumn, set DataType, ColumnName and add to DataTable.
            SMSTemplatecolumn = new DataColumn("ID", Type.GetType("System.Int64"));
            // ID holds a tick count. No primary key or unique constraint is set on the table, so
            // lookups go through Select filters and the table itself does not stop two rows
            // sharing an ID.
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);

            SMSTemplatecolumn = new DataColumn("TemplateName", Type.GetType("System.String"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);

            SMSTemplatecolumn = new DataColumn("TemplateSubject", Type.GetType("System.String"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);

            // generic use of integer columns
            SMSTemplatecolumn = new DataColumn("ResInt1", Type.GetType("System.Int64"));
            // The five groups of five reserved columns bring the table to 28 columns;
            // GetSMSTemplateRecordDetailsIntern and UpdateSMSTemplateRecordDetailsIntern read and
            // write each one by these exact names, so renaming a column here means changing both.
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResInt2", Type.GetType("System.Int64"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResInt3", Type.GetType("System.Int64"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResInt4", Type.GetType("System.Int64"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResInt5", Type.GetType("System.Int64"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);

            // generic use of string columns
            SMSTemplatecolumn = new DataColumn("ResString1", Type.GetType("System.String"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResString2", Type.GetType("System.String"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResString3", Type.GetType("System.String"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResString4", Type.GetType("System.String"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResString5", Type.GetType("System.String"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);

            // generic use of datetime columns
            SMSTemplatecolumn = new DataColumn("ResDateTime1", Type.GetType("System.DateTime"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResDateTime2", Type.GetType("System.DateTime"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResDateTime3", Type.GetType("System.DateTime"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResDateTime4", Type.GetType("System.DateTime"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResDateTime5", Type.GetType("System.DateTime"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);

            // generic use of double columns
            SMSTemplatecolumn = new DataColumn("ResDouble1", Type.GetType("System.Double"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResDouble2", Type.GetType("System.Double"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResDouble3", Type.GetType("System.Double"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResDouble4", Type.GetType("System.Double"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResDouble5", Type.GetType("System.Double"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);

            // generic use of boolean columns
            SMSTemplatecolumn = new DataColumn("ResBoolean1", Type.GetType("System.Boolean"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResBoolean2", Type.GetType("System.Boolean"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResBoolean3", Type.GetType("System.Boolean"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResBoolean4", Type.GetType("System.Boolean"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);
            SMSTemplatecolumn = new DataColumn("ResBoolean5", Type.GetType("System.Boolean"));
            SMSTemplateTable.Columns.Add(SMSTemplatecolumn);

            // Add the table to the DataSet. 

            dstASMSAnnouncer.Tables.Add(SMSTemplateTable);
            
            // save the dataset to disk
            // The schema is written with the data so that ReadXml with ReadSchema gets the Int64,
            // DateTime, Double and Boolean column types back. Without it every column would load
            // as a string.
            dstASMSAnnouncer.WriteXml(m_strDBPath, XmlWriteMode.WriteSchema);

            // dispose it
            dstASMSAnnouncer.Dispose();

            // True tells InitializeHelper that the file is new and holds no rows yet.
            return bRetVal;
        }

        private void InsertSampleTemplates()
        {
            // One object is reused for all four samples; this works because each
            // UpdateSMSTemplateRecord call stores the field values in a table row before the next
            // assignment changes them. Fields not set here keep whatever values TagSMSTemplateItem
            // starts with.
            TagSMSTemplateItem SMSTemplateFields = new TagSMSTemplateItem();

            // The first ID is the current tick count and each later one is one higher, so with
            // 1000 ticks the samples get 1000, 1001, 1002 and 1003; none matches an existing row,
            // so each one is added as a new row.
            SMSTemplateFields.ID = DateTime.Now.Ticks;
            SMSTemplateFields.TemplateName = "Customer Message (sample)";
            SMSTemplateFields.TemplateSubject = "Dear [contact_name], thanks for becoming our customer. Your Customer ID is [contact_customerid]. You will receive an email shortly at [contact_email]. Kindly update us if there is any change in email Id.";
            // UpdateSMSTemplateRecord adds a row when no row has this ID and then rewrites the
            // file, so the file is saved once per sample.
            UpdateSMSTemplateRecord(SMSTemplateFields);

            SMSTemplateFields.ID += 1;
            SMSTemplateFields.TemplateName = "Party Invitation (sample)";
            SMSTemplateFields.TemplateSubject = "Hi [contact_name], I cordially invite you, [contact_spouse] and your family for the get together party on 15 June, 2008 evening.";
            UpdateSMSTemplateRecord(SMSTemplateFields);

            SMSTemplateFields.ID += 1;
            SMSTemplateFields.TemplateName = "Birthday Wish (sample)";
            SMSTemplateFields.TemplateSubject = "Dear [contact_name], wish you a Happy Birthday.";
            UpdateSMSTemplateRecord(SMSTemplateFields);

            SMSTemplateFields.ID += 1;
            SMSTemplateFields.TemplateName = "Change of Number (sample)";
            SMSTemplateFields.TemplateSubject = "Hi [contact_name], this is my new mobile number.";
            UpdateSMSTemplateRecord(SMSTemplateFields);
        }

        /// <summary>
        /// Fills m_DataSet from the file, first writing a file with only the schema if none is
        /// there.
        /// </summary>
        public void LoadRecords()
        {
            if (DBFileExists(m_strDBPath) == false)
            {
                CreateDB();
            }

            // load the DataSet from the saved file
            try
            {
                // ReadSchema builds SMSTemplateTable in m_DataSet from the schema stored in the
                // file before reading the rows into it, which is what later lookups by table name
                // rely on.
                m_DataSet.ReadXml(m_strDBPath, XmlReadMode.ReadSchema);
            }
            catch (Exception exc)
            {
               // A read failure is only reported and the method returns normally; the listing,
               // fetch and delete methods then find no SMSTemplateTable and return early.
               MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Rebuilds the list from m_DataSet, one item per row sorted by template name, with the
        /// whole record in each item's Tag so callers can read the ID and fields of a chosen item.
        /// The list is cleared first, so it stays empty when the file or table is missing.
        /// </summary>
        public void ListOutSMSTemplateRecords(ref ListView listView)
        {
            // clear the item collection
            listView.Items.Clear();

            // Both checks are needed: the file can exist while m_DataSet has no table, for example
            // after ReadXml failed in LoadRecords.
            if (DBFileExists(m_strDBPath) == false || m_DataSet.Tables["SMSTemplateTable"] == null)
            {
                return;
            }

            // add items to the item collection
            DataTable tabledata = m_DataSet.Tables["SMSTemplateTable"];
            string strFilter = "";
            string strSort = "TemplateName ASC";
            // An empty filter selects every row and the sort orders them by name, so the samples
            // list as Birthday Wish, Change of Number, Customer Message, then Party Invitation.
            DataRow[] dRows = tabledata.Select(strFilter, strSort);

            foreach (DataRow dRow in dRows)
            {
                TagSMSTemplateItem tag = GetSMSTemplateRecordDetailsIntern(dRow);
                ListViewItem listViewItem = new ListViewItem(tag.TemplateName);
                listViewItem.Tag = tag;
                listViewItem.ImageIndex = 0;
                listView.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// Gives the record a fresh ID from the current tick count, overwriting any ID the caller
        /// set, then stores it. The ID is written into the caller's object, so afterwards it
        /// carries the ID the row was saved under; if a row already holds that tick count, that row
        /// is replaced instead of a new one being added.
        /// </summary>
        public void InsertSMSTemplateRecord(TagSMSTemplateItem SMSTemplateData)
        {
            if (DBFileExists(m_strDBPath) == false)
            {
                return;
            }

            SMSTemplateData.ID = DateTime.Now.Ticks;
            UpdateSMSTemplateRecordIntern(SMSTemplateData);
        }

        /// <summary>
        /// Stores the record under its own ID: it replaces the row with that ID, or adds a new row
        /// when none has it, which is how the samples are added. Nothing happens when the file is
        /// missing.
        /// </summary>
        public void UpdateSMSTemplateRecord(TagSMSTemplateItem SMSTemplateData)
        {
            if (DBFileExists(m_strDBPath) == false)
            {
                return;
            }

            UpdateSMSTemplateRecordIntern(SMSTemplateData);
        }

        /// <summary>
        /// Removes the first row whose ID matches and rewrites the file; when no row matches,
        /// neither m_DataSet nor the file changes.
        /// </summary>
        public void DeleteSMSTemplateRecord(long ID)
        {
            if (DBFileExists(m_strDBPath) == false || m_DataSet.Tables["SMSTemplateTable"] == null)
            {
                return;
            }

            string strFilter;
            DataTable tabledata = m_DataSet.Tables["SMSTemplateTable"];
            // The filter compares the ID column with a numeric literal, for example "ID = 1000"
            // for ID 1000.
            strFilter = "ID = " + ID.ToString();
            DataRow[] dRows = tabledata.Select(strFilter);
            if (dRows.Length > 0)
            {
                // Delete only marks the row as deleted; when the table has no row errors,
                // AcceptChanges then removes it from the table before the file is written.
                dRows[0].Delete();

                // save to disk
                if (tabledata.HasErrors == false)
                {
                    tabledata.AcceptChanges();
                }

                m_DataSet.WriteXml(m_strDBPath, XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>
        /// Returns a new TagSMSTemplateItem copied from the row with this ID, or null when the file
        /// or table is missing, no row matches, or the row cannot be converted. Changing the
        /// returned object leaves the stored row as it is until the object is passed to
        /// UpdateSMSTemplateRecord.
        /// </summary>
        public TagSMSTemplateItem GetSMSTemplateRecord(long ID)
        {
            if (DBFileExists(m_strDBPath) == false || m_DataSet.Tables["SMSTemplateTable"] == null)
            {
                return null;
            }

            string strFilter;
            DataTable tabledata = m_DataSet.Tables["SMSTemplateTable"];
            strFilter = "ID = " + ID.ToString();
            DataRow[] dRows = tabledata.Select(strFilter);
            if (dRows.Length > 0)
            {
                return GetSMSTemplateRecordDetailsIntern(dRows[0]);
            }

            return null;
        }

        private TagSMSTemplateItem GetSMSTemplateRecordDetailsIntern(DataRow dtRow)
        {
            TagSMSTemplateItem SMSTemplateFields = new TagSMSTemplateItem();

            try
            {
                SMSTemplateFields.ID = Convert.ToInt64(dtRow["ID"]);
                SMSTemplateFields.TemplateName = Convert.ToString(dtRow["TemplateName"]);
                SMSTemplateFields.TemplateSubject = Convert.ToString(dtRow["TemplateSubject"]);
                SMSTemplateFields.ResInt1 = Convert.ToInt64(dtRow["ResInt1"]);
                SMSTemplateFields.ResInt2 = Convert.ToInt64(dtRow["ResInt2"]);
                SMSTemplateFields.ResInt3 = Convert.ToInt64(dtRow["ResInt3"]);
                SMSTemplateFields.ResInt4 = Convert.ToInt64(dtRow["ResInt4"]);
                SMSTemplateFields.ResInt5 = Convert.ToInt64(dtRow["ResInt5"]);
                SMSTemplateFields.ResString1 = Convert.ToString(dtRow["ResString1"]);
                SMSTemplateFields.ResString2 = Convert.ToString(dtRow["ResString2"]);
                SMSTemplateFields.ResString3 = Convert.ToString(dtRow["ResString3"]);
                SMSTemplateFields.ResString4 = Convert.ToString(dtRow["ResString4"]);
                SMSTemplateFields.ResString5 = Convert.ToString(dtRow["ResString5"]);
                SMSTemplateFields.ResDateTime1 = Convert.ToDateTime(dtRow["ResDateTime1"]);
                SMSTemplateFields.ResDateTime2 = Convert.ToDateTime(dtRow["ResDateTime2"]);
                SMSTemplateFields.ResDateTime3 = Convert.ToDateTime(dtRow["ResDateTime3"]);
                SMSTemplateFields.ResDateTime4 = Convert.ToDateTime(dtRow["ResDateTime4"]);
                SMSTemplateFields.ResDateTime5 = Convert.ToDateTime(dtRow["ResDateTime5"]);
                SMSTemplateFields.ResDouble1 = Convert.ToDouble(dtRow["ResDouble1"]);
                SMSTemplateFields.ResDouble2 = Convert.ToDouble(dtRow["ResDouble2"]);
                SMSTemplateFields.ResDouble3 = Convert.ToDouble(dtRow["ResDouble3"]);
                SMSTemplateFields.ResDouble4 = Convert.ToDouble(dtRow["ResDouble4"]);
                SMSTemplateFields.ResDouble5 = Convert.ToDouble(dtRow["ResDouble5"]);
                SMSTemplateFields.ResBoolean1 = Convert.ToBoolean(dtRow["ResBoolean1"]);
                SMSTemplateFields.ResBoolean2 = Convert.ToBoolean(dtRow["ResBoolean2"]);
                SMSTemplateFields.ResBoolean3 = Convert.ToBoolean(dtRow["ResBoolean3"]);
                SMSTemplateFields.ResBoolean4 = Convert.ToBoolean(dtRow["ResBoolean4"]);
                SMSTemplateFields.ResBoolean5 = Convert.ToBoolean(dtRow["ResBoolean5"]);
                
                return SMSTemplateFields;
            }
            catch
            {
                return null;
            };
        }

        /// <summary>
        /// This inserts or updates by ID and then saves the whole DataSet to the file. Any
        /// exception, including a missing table or a failed write, is shown to the user; the
        /// caller gets no sign that nothing was stored.
        /// </summary>
        private void UpdateSMSTemplateRecordIntern(TagSMSTemplateItem SMSTemplateData)
        {
            if (DBFileExists(m_strDBPath) == false)
            {
                return;
            }

            try
            {
                DataTable tabledata = m_DataSet.Tables["SMSTemplateTable"];
                string strFilter;
                strFilter = "ID = " + SMSTemplateData.ID.ToString();
                // Only dRows[0] is used; if several rows share the ID, the others are left
                // unchanged.
                DataRow[] dRows = tabledata.Select(strFilter);

                if (dRows.Length > 0)
                {
                    // update
                    UpdateSMSTemplateRecordDetailsIntern(ref dRows[0], SMSTemplateData);
                }
                else
                {
                    // new
                    DataRow newRow = tabledata.NewRow();
                    // A row from NewRow has the table's columns but is not in the table until
                    // Rows.Add, so it is filled first and then added complete.
                    newRow["ID"] = SMSTemplateData.ID;
                    UpdateSMSTemplateRecordDetailsIntern(ref newRow, SMSTemplateData);

                    tabledata.Rows.Add(newRow);
                }

                // save to disk
                if (tabledata.HasErrors == false)
                {
                    // AcceptChanges marks each row as unchanged, so added and modified states do
                    // not pile up in memory between saves.
                    tabledata.AcceptChanges();
                }

                // The whole DataSet, schema included, is rewritten on every change, so the time
                // each save takes grows with the number of templates.
                m_DataSet.WriteXml(m_strDBPath, XmlWriteMode.WriteSchema);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            };
        }

        /// <summary>
        /// Copies all 28 item fields into the columns of the same names. A column name that is not
        /// in the table, or a value the column type cannot take, throws, and the catch in
        /// UpdateSMSTemplateRecordIntern reports it.
        /// </summary>
        private void UpdateSMSTemplateRecordDetailsIntern(ref DataRow dataRow, TagSMSTemplateItem SMSTemplateData)
        {
            dataRow["ID"] = SMSTemplateData.ID;
            dataRow["TemplateName"] = SMSTemplateData.TemplateName;
            dataRow["TemplateSubject"] = SMSTemplateData.TemplateSubject;
            dataRow["ResInt1"] = SMSTemplateData.ResInt1;
            dataRow["ResInt2"] = SMSTemplateData.ResInt2;
            dataRow["ResInt3"] = SMSTemplateData.ResInt3;
            dataRow["ResInt4"] = SMSTemplateData.ResInt4;
            dataRow["ResInt5"] = SMSTemplateData.ResInt5;
            dataRow["ResString1"] = SMSTemplateData.ResString1;
            dataRow["ResString2"] = SMSTemplateData.ResString2;
            dataRow["ResString3"] = SMSTemplateData.ResString3;
            dataRow["ResString4"] = SMSTemplateData.ResString4;
            dataRow["ResString5"] = SMSTemplateData.ResString5;
            dataRow["ResDateTime1"] = SMSTemplateData.ResDateTime1;
            dataRow["ResDateTime2"] = SMSTemplateData.ResDateTime2;
            dataRow["ResDateTime3"] = SMSTemplateData.ResDateTime3;
            dataRow["ResDateTime4"] = SMSTemplateData.ResDateTime4;
            dataRow["ResDateTime5"] = SMSTemplateData.ResDateTime5;
            dataRow["ResDouble1"] = SMSTemplateData.ResDouble1;
            dataRow["ResDouble2"] = SMSTemplateData.ResDouble2;
            dataRow["ResDouble3"] = SMSTemplateData.ResDouble3;
            dataRow["ResDouble4"] = SMSTemplateData.ResDouble4;
            dataRow["ResDouble5"] = SMSTemplateData.ResDouble5;
            dataRow["ResBoolean1"] = SMSTemplateData.ResBoolean1;
            dataRow["ResBoolean2"] = SMSTemplateData.ResBoolean2;
            dataRow["ResBoolean3"] = SMSTemplateData.ResBoolean3;
            dataRow["ResBoolean4"] = SMSTemplateData.ResBoolean4;
            dataRow["ResBoolean5"] = SMSTemplateData.ResBoolean5;
        }
    }
}
