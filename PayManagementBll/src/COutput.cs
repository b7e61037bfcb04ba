using System;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using FarsiConvertor;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;
using Janus.Windows.GridEX;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;

namespace PayManagementBll
{
    /// <summary>
    /// This class performs all the required methods for Output_t and output_fntm tables.
    /// </summary>

    public class COutput : BaseInformationManagementBll.CGroup
    {
        /// <summary>
        /// Builds the group-title insert and update commands; TaxSummary also reads its IssueDate
        /// and InsertIntoTBList its Description, so both must be set before those run.
        /// </summary>
        private BaseInformationManagementBll.CGroupTitle _cGroupTitle = new BaseInformationManagementBll.CGroupTitle();
        /// <summary>
        /// Builds the output-title command that Insert and Update run right after the group title,
        /// using the same key.
        /// </summary>
        private COutputTitle _cOutputTitle = new COutputTitle();
        /// <summary>
        /// Holds COutputFilter items; Insert and Update cast every item to COutputFilter, and each
        /// item's position sets its 1-based sequence number.
        /// </summary>
        private BaseInformationManagementBll.CCollection _cOutputFilter = new BaseInformationManagementBll.CCollection();

        private Int64 Id;

        /// <summary>
        /// Supplies the localized header texts (CurrentDate, CurrentTime, Description) for the
        /// Excel sheet and the msgFile1 message shown when the tax database fails.
        /// </summary>
        ResourceManager rm = new ResourceManager("PayManagementBll.Properties.PayManagementBll",
                    System.Reflection.Assembly.GetExecutingAssembly());
        public BaseInformationManagementBll.CGroupTitle cGroupTitle
        {
            set { _cGroupTitle = value; }
            get { return _cGroupTitle; }
        }

        public COutputTitle cOutputTitle
        {
            set { _cOutputTitle = value; }
            get { return _cOutputTitle; }
        }

        /// <summary>
        /// Replacing this collection changes which filters the next Insert or Update writes.
        /// </summary>
        public BaseInformationManagementBll.CCollection cOutputFilter
        {
            set { _cOutputFilter = value; }
            get { return _cOutputFilter; }
        }

        /// <summary>
        /// Insert is used for Inserting information to Output_t, Output_fltm and Output_fn tables if it is not exists
        /// </summary>
        public bool Insert(byte FilterGroup)
        {
            // The command starts with empty text; each helper below receives it, fills in its own
            // procedure and parameters, and returns the command that is then executed.
            SqlCommand sqlComm = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            try
            {
                sqlComm.CommandType = CommandType.StoredProcedure;
                // BeginTransaction needs sqlCon to be open already; the title and filter steps
                // share this transaction, so a SqlException in any of them undoes all earlier
                // steps as well.
                SqlTransaction trans = BaseTools.SqlClient.sqlCon.BeginTransaction();
                sqlComm.Transaction = trans;
                //Inserting in T_GroupTitle
                sqlComm = _cGroupTitle.Insert(sqlComm, Id, FilterGroup);
                sqlComm.ExecuteNonQuery();
                // The new key is read back from the @Id output parameter before the title and
                // filter inserts, because both need it as their foreign key.
                Id = Convert.ToInt32(sqlComm.Parameters["@Id"].Value);

                //Inserting In T_OutputTitle
                sqlComm = _cOutputTitle.Insert(sqlComm, Id);
                sqlComm.ExecuteNonQuery();

                //Insertin In T_OutputFilter
                for (int i = 0; i < _cOutputFilter.Count; i++)
                {
                    // Filters are numbered from 1 in collection order, so the first item gets
                    // sequence 1 and the third gets 3.
                    sqlComm = ((COutputFilter)_cOutputFilter[i]).Insert(sqlComm, i + 1, Id, FilterGroup);
                    sqlComm.ExecuteNonQuery();
                }
                // The commit happens only after every filter row has been written.
                trans.Commit();
                return true;
            }
            catch (SqlException e)
            {
                // The transaction is reached through the last command returned by a helper; only
                // SqlException is caught here, and any other exception type goes up to the caller.
                sqlComm.Transaction.Rollback();
                // The SQL error number is handed to BaseTools for reporting, and false tells the
                // caller that nothing was saved.
                BaseTools.SqlClient.ExceptionMessage(e.Number);
                return false;
            }
        }

        /// <summary>
        /// Update is used for Updating information to Output_t, Output_fltm and Output_fn tables if it is exists
        /// </summary>
        public bool Update(byte FilterGroup)
        {
            // Update rewrites the record whose key is EditId[0], which the caller must fill first;
            // an empty EditId throws before any SQL runs.
            SqlCommand sqlComm = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            try
            {
                sqlComm.CommandType = CommandType.StoredProcedure;
                SqlTransaction trans = BaseTools.SqlClient.sqlCon.BeginTransaction();
                // All steps below share this one transaction, so a failed filter insert also
                // undoes the title updates.
                sqlComm.Transaction = trans;

                //Updating T_GroupTitle
                sqlComm = _cGroupTitle.Update(sqlComm, EditId[0].ToString());
                sqlComm.ExecuteNonQuery();

                //Updating T_OutputTitle
                sqlComm = _cOutputTitle.Update(sqlComm, Convert.ToInt64(EditId[0]));
                sqlComm.ExecuteNonQuery();

                // This local CGroupFilter only builds the delete command; the re-insert loop below
                // still reads the _cOutputFilter field behind the property of the same name.
                BaseInformationManagementBll.CGroupFilter cOutputFilter = new BaseInformationManagementBll.CGroupFilter();
                sqlComm = cOutputFilter.Delete(sqlComm, EditId[0].ToString());
                // Every existing filter of the record is deleted before the current collection is
                // inserted, so the stored filters end up matching the collection in both count and
                // order.
                sqlComm.ExecuteNonQuery();

                for (short i = 0; i < _cOutputFilter.Count; i++)
                {
                    // Sequence numbers restart at 1, the same as in Insert, so an edited output
                    // keeps a gapless 1..n numbering.
                    sqlComm = ((COutputFilter)_cOutputFilter[i]).Insert(sqlComm, i + 1, Convert.ToInt32(EditId[0]), FilterGroup);
                    sqlComm.ExecuteNonQuery();
                }

                trans.Commit();
                return true;
            }
            catch (SqlException e)
            {
                sqlComm.Transaction.Rollback();
                BaseTools.SqlClient.ExceptionMessage(e.Number);
                return false;
            }
        }

        /// <summary>
        /// This method deletes the Output whose @Id is in EditId
        /// </summary>
        public bool Delete(string strConnectionString)
        {
            // EditId[0] is sent as @Criteria to spOutputFilesDelete, and EditId is passed by ref,
            // so DeleteMethod can change the list the caller sees.
            return (BaseTools.SqlClient.DeleteMethod(strConnectionString, "spOutputFilesDelete", new String[] { "@Criteria" }, new object[] { EditId[0] }, ref EditId));
        }

        /// <summary>
        /// Returns true when opening the file throws an IOException, for example when another
        /// process holds it; a missing file is created empty by OpenOrCreate and then reported as
        /// free.
        /// </summary>
        public bool FileInUse(string path)
        {
            try
            {
                // The stream is disposed as soon as the check ends, so the handle is released
                // before the caller writes to the file.
                using (new FileStream(path, FileMode.OpenOrCreate))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                return true;
            }
        }

        public void FileCopy(string Source, string Target)
        {
            // Each template DBF and its CDX index are copied under the 00 names that the DSK
            // insert methods use, overwriting any earlier export; Target is joined without a
            // separator, so it must already end with one.
            File.Copy(Source + "\\PayManagement_Reports\\DSKKAR.DBF", Target + "DSKKAR00.DBF", true);
            File.Copy(Source + "\\PayManagement_Reports\\DSKKAR.CDX", Target + "DSKKAR00.CDX", true);
            File.Copy(Source + "\\PayManagement_Reports\\DSKWOR.DBF", Target + "DSKWOR00.DBF", true);
            File.Copy(Source + "\\PayManagement_Reports\\DSKWOR.CDX", Target + "DSKWOR00.CDX", true);
        }

        /// <summary>
        /// This method inserts the information into DSKWOR.dbf file
        /// </summary>
        public void InsertDSKWOR(string tableName, string strSelect, string filePath)
        {
            // The DataSet first gets the SQL rows and is later also filled from the DBF table;
            // only the separate dt1 table is written out.
            DataSet dt = new DataSet();
            // This method opens and closes the shared connection itself, unlike the tax methods.
            BaseTools.SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
            // strSelect follows the table name after one space, so it must be empty or a complete
            // WHERE or ORDER clause; the date column is read twice as text, once for the year
            // field and once for the month field.
            SqlDataAdapter sqlDaPersonnel = new SqlDataAdapter("Select WorkshopCode DSW_ID,  convert(nvarchar,date) DSW_YY, "
                + "convert(nvarchar,date) DSW_MM, '1' DSW_LISTNO, InsuranceNumber DSW_ID1, Name DSW_FNAME, LastName DSW_LNAME,"
                + "FatherName DSW_DNAME, IdentificationNumber DSW_IDNO, IssuePlace DSW_IDPLC, convert(nvarchar,BirthDate) DSW_IDATE, Sex DSW_SEX, "
                + "Nationality DSW_NAT, Position DSW_OCP, convert(nvarchar,EmploymentDate) DSW_SDATE, convert(nvarchar,cutDate) DSW_EDATE,Work_2 DSW_DD, "
                + "DailyWage DSW_ROOZ, Continuum DSW_MAH, Raise DSW_MAZ, RaiseWage DSW_MASH, Pay DSW_TOTL,_Insurance DSW_BIME,0 DSW_PRATE "
                + "From " + tableName + " " + strSelect, BaseTools.SqlClient.sqlCon);
            sqlDaPersonnel.Fill(dt, "Table");
            BaseTools.SqlClient.CloseConnection();
            // Clone copies only the column layout, so dt1 starts empty and receives the converted
            // values row by row.
            DataTable dt1 = dt.Tables["Table"].Clone();

            foreach (DataRow dr in dt.Tables["Table"].Rows)
            {

                DataRow dr1 = dt1.NewRow();

                foreach (DataColumn dc in dt.Tables["Table"].Columns)
                {
                    switch (dc.ColumnName)
                    {
                        case "DSW_ID":
                        case "DSW_ID1":
                        case "DSW_IDNO":
                        case "DSW_LISTNO":
                            // The quote characters become part of the stored text, because the
                            // value is later sent through a parameter and not spliced into SQL.
                            dr1[dc.ColumnName] = "'" + dr[dc.ColumnName] + "'";
                            break;

                        case "DSW_YY":
                            // For a PersianDate string laid out as YYYY/MM/DD, Substring(2, 2)
                            // keeps the last two year digits.
                            dr1[dc.ColumnName] = BaseTools.Date.PersianDate(Convert.ToDateTime(dr[dc.ColumnName])).Substring(2, 2);
                            break;
                        case "DSW_MM":
                            // Substring(5, 2) takes the month, and Int16 drops the leading zero,
                            // so "05" becomes 5.
                            dr1[dc.ColumnName] = Convert.ToInt16(BaseTools.Date.PersianDate(Convert.ToDateTime(dr[dc.ColumnName])).Substring(5, 2));
                            break;

                        case "DSW_IDATE":
                        case "DSW_SDATE":
                        case "DSW_EDATE":
                            // Empty or null dates are skipped and stay DBNull in the new row;
                            // Substring(2) turns YYYY/MM/DD into the 8-character YY/MM/DD, which
                            // matches the Char 8 date parameters.
                            if (dr[dc.ColumnName].ToString() != "")
                                dr1[dc.ColumnName] = "'" + BaseTools.Date.PersianDate(Convert.ToDateTime(dr[dc.ColumnName])).Substring(2) + "'";
                            break;

                        case "DSW_FNAME":
                        case "DSW_LNAME":
                        case "DSW_DNAME":
                        case "DSW_IDPLC":
                        case "DSW_SEX":
                        case "DSW_NAT":
                        case "DSW_OCP":
                            // A new converter is created for each text field of each row; the
                            // converted text is quoted in the same way as the ID fields.
                            FarsiConvertClass farsi = new FarsiConvertClass();
                            dr1[dc.ColumnName] = "'" + farsi.ConvertUniToIran(dr[dc.ColumnName].ToString()) + "'";
                            break;

                        default:
                            // Numeric columns such as days, wages and insurance are copied without
                            // change.
                            dr1[dc.ColumnName] = dr[dc.ColumnName];
                            break;
                    }
                }
                dt1.Rows.Add(dr1);
            }

            // The Visual FoxPro OLE DB provider treats filePath as the folder that holds
            // DSKWOR00.dbf, so FileCopy should run first to put a fresh table there.
            OleDbConnection Nconn = new OleDbConnection("Provider=vfpoledb.1;Data Source=" + filePath);
            Nconn.Open();
            OleDbDataAdapter DA = new OleDbDataAdapter();
            DA.SelectCommand = new OleDbCommand("Select * From DSKWOR00", Nconn);
            // These DBF rows are added to the DataSet's "Table" but not to dt1, so they are not
            // written back.
            DA.Fill(dt, "Table");
            // OLE DB ignores parameter names and binds the question-mark-style placeholders by
            // position, so the parameter list below must follow this VALUES order, which in turn
            // must match the DBF column order because no column list is given.
            DA.InsertCommand = new OleDbCommand("INSERT INTO DSKWOR00 VALUES (@DSW_ID,@DSW_YY,@DSW_MM,@DSW_LISTNO,@DSW_ID1,@DSW_FNAME,@DSW_LNAME,"
                + "@DSW_DNAME,@DSW_IDNO,@DSW_IDPLC,@DSW_IDATE,@DSW_SEX,@DSW_NAT,@DSW_OCP,@DSW_SDATE,@DSW_EDATE,@DSW_DD,@DSW_ROOZ,@DSW_MAH,@DSW_MAZ,"
                + "@DSW_MASH,@DSW_TOTL,@DSW_BIME,@DSW_PRATE)", Nconn);

            // Each parameter takes its value from the dt1 column of the same name when the adapter
            // inserts a row; the sizes give the DBF field widths.
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_ID", OleDbType.Char, 10, "DSW_ID"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_YY", OleDbType.Decimal, 2, "DSW_YY"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_MM", OleDbType.Decimal, 2, "DSW_MM"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_LISTNO", OleDbType.Char, 12, "DSW_LISTNO"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_ID1", OleDbType.Char, 8, "DSW_ID1"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_FNAME", OleDbType.Char, 20, "DSW_FNAME"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_LNAME", OleDbType.Char, 25, "DSW_LNAME"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_DNAME", OleDbType.Char, 20, "DSW_DNAME"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_IDNO", OleDbType.Char, 15, "DSW_IDNO"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_IDPLC", OleDbType.Char, 30, "DSW_IDPLC"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_IDATE", OleDbType.Char, 8, "DSW_IDATE"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_SEX", OleDbType.Char, 3, "DSW_SEX"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_NAT", OleDbType.Char, 10, "DSW_NAT"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_OCP", OleDbType.Char, 50, "DSW_OCP"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_SDATE", OleDbType.Char, 8, "DSW_SDATE"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_EDATE", OleDbType.Char, 8, "DSW_EDATE"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_DD", OleDbType.Decimal, 2, "DSW_DD"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_ROOZ", OleDbType.Decimal, 12, "DSW_ROOZ"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_MAH", OleDbType.Decimal, 12, "DSW_MAH"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_MAZ", OleDbType.Decimal, 12, "DSW_MAZ"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_MASH", OleDbType.Decimal, 12, "DSW_MASH"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_TOTL", OleDbType.Decimal, 12, "DSW_TOTL"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_BIME", OleDbType.Decimal, 12, "DSW_BIME"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSW_PRATE", OleDbType.Decimal, 2, "DSW_PRATE"));




            // Every row of dt1 was added with Rows.Add and is still in the Added state, so Update
            // runs the InsertCommand once for each of them.
            DA.Update(dt1);

            Nconn.Close();
        }

        #region Insert DSKKAR

        /// <summary>
        /// Writes one DSKKAR00 summary row per workshop and date, totalling days, wages, pay and
        /// insurance over the personnel rows that match.
        /// </summary>
        public void InsertDSKKAR(string tableName, string strSelect, string filePath)
        {
            DataSet dt = new DataSet();
            BaseTools.SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);

            // strSelect is joined straight after the table name with no space, so it must start
            // with a space; grouping on the workshop fields and the date text gives one output row
            // for each workshop and period.
            SqlDataAdapter sqlDaPersonnel = new SqlDataAdapter("SELECT  WorkshopCode DSK_ID, Workshop DSK_NAME, "
                + "WorkshopEmployerName DSK_FARM,WorkshopAddress DSK_ADRS, 1 DSK_KIND, convert(nvarchar,date) DSK_YY,convert(nvarchar,date) DSK_MM, 1 DSK_LISTNO, '' DSK_DISC, "
                + "COUNT(PersonnelId) DSK_NUM, SUM([WORK]) DSK_TDD, SUM(DailyWage) DSK_TROOZ, SUM(Continuum) DSK_TMAH, SUM(Raise) DSK_TMAZ,"
                + "SUM(RaiseWage) DSK_TMASH, SUM(Pay) DSK_TTOTL, SUM(_Insurance) DSK_TBIME, SUM(EmployerInsurance) DSK_TKOSO, SUM(Idle) DSK_BIC, 0 DSK_RATE, 0 DSK_PREATE "
                + "FROM " + tableName
                + strSelect
                + " GROUP BY WorkshopCode, Workshop, WorkshopEmployerName, WorkshopAddress, convert(nvarchar,date), convert(nvarchar,date) ", BaseTools.SqlClient.sqlCon);

            sqlDaPersonnel.Fill(dt, "Table");
            BaseTools.SqlClient.CloseConnection();
            DataTable dt1 = dt.Tables["Table"].Clone();

            foreach (DataRow dr in dt.Tables["Table"].Rows)
            {

                DataRow dr1 = dt1.NewRow();
                foreach (DataColumn dc in dt.Tables["Table"].Columns)
                {
                    switch (dc.ColumnName)
                    {
                        case "DSK_YY":
                            // The two-digit year is taken from the Persian date the same way as in
                            // InsertDSKWOR.
                            dr1[dc.ColumnName] = BaseTools.Date.PersianDate(Convert.ToDateTime(dr[dc.ColumnName])).Substring(2, 2);
                            break;

                        case "DSK_MM":
                            // The month stays two-character text here, such as "05", and is not
                            // converted to a number.
                            dr1[dc.ColumnName] = BaseTools.Date.PersianDate(Convert.ToDateTime(dr[dc.ColumnName])).Substring(5, 2);
                            break;

                        case "DSK_NAME":
                        case "DSK_FARM":
                        case "DSK_ADRS":
                            // ToString turns a null name or address into an empty string instead
                            // of DBNull.
                            dr1[dc.ColumnName] = dr[dc.ColumnName].ToString();
                            break;

                        default:
                            dr1[dc.ColumnName] = dr[dc.ColumnName];
                            break;
                    }
                }
                dt1.Rows.Add(dr1);
            }

            // This method uses the Jet provider with dBase III properties instead of the FoxPro
            // provider used for DSKWOR; filePath is again the folder holding the tables.
            OleDbConnection Nconn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + filePath
                + ";Extended Properties=dBase III");
            Nconn.Open();
            OleDbDataAdapter DA = new OleDbDataAdapter();
            DA.SelectCommand = new OleDbCommand("Select * From DSKWOR00", Nconn);
            DA.Fill(dt, "Table");

            // Values are bound by position into dskkar00, so the parameters below must follow the
            // column order of the select and of the DBF file.
            DA.InsertCommand = new OleDbCommand("INSERT INTO dskkar00 VALUES (@DSK_ID,@DSK_NAME,@DSK_FARM,@DSK_ADRS,@DSK_KIND,@DSK_YY,@DSK_MM,@DSK_LISTNO,"
                + "@DSK_DISC,@DSK_NUM,@DSK_TDD,@DSK_TROOZ,@DSK_TMAH, @DSK_TMAZ,@DSK_TMASH,@DSK_TTOTL,@DSK_TBIME,@DSK_TKOSO,@DSK_BIC,@DSK_RATE,@DSK_PREATE )", Nconn);
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_ID", OleDbType.Char, 10, "DSK_ID"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_NAME", OleDbType.Char, 30, "DSK_NAME"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_FARM", OleDbType.Char, 30, "DSK_FARM"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_ADRS", OleDbType.Char, 40, "DSK_ADRS"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_KIND", OleDbType.Decimal, 1, "DSK_KIND"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_YY", OleDbType.Decimal, 2, "DSK_YY"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_MM", OleDbType.Decimal, 2, "DSK_MM"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_LISTNO", OleDbType.Char, 12, "DSK_LISTNO"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_DISC", OleDbType.Char, 30, "DSK_DISC"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_NUM", OleDbType.Decimal, 5, "DSK_NUM"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_TDD", OleDbType.Decimal, 6, "DSK_TDD"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_TROOZ", OleDbType.Decimal, 12, "DSK_TROOZ"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_TMAH", OleDbType.Decimal, 12, "DSK_TMAH"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_TMAZ", OleDbType.Decimal, 12, "DSK_TMAZ"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_TMASH", OleDbType.Decimal, 12, "DSK_TMASH"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_TTOTL", OleDbType.Decimal, 12, "DSK_TTOTL"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_TBIME", OleDbType.Decimal, 12, "DSK_TBIME"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_TKOSO", OleDbType.Decimal, 12, "DSK_TKOSO"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_BIC", OleDbType.Decimal, 12, "DSK_BIC"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_RATE", OleDbType.Decimal, 5, "DSK_RATE"));
            DA.InsertCommand.Parameters.Add(new OleDbParameter("@DSK_PREATE", OleDbType.Decimal, 2, "DSK_PREATE"));

            // Each Added row of dt1 becomes one INSERT through the command above.
            DA.Update(dt1);

            Nconn.Close();
        }

        #endregion

        #region Insert DSKKAR and DSKWOR - For calcFactory
        /// <summary>
        /// Builds one parameterized INSERT per source row instead of using an adapter, so the
        /// select's column order and count must match the DSKWOR00 columns exactly.
        /// </summary>
        public void InsertIntoDSKWOR(string filterGroup, string tableName, string strSelect, string filePath)
        {
            DataSet dt = new DataSet();
            // A filterGroup of "116" exports Pay and any other value exports Pay1; the date column
            // is read twice without conversion for the year and month fields.
            SqlDataAdapter sqlDaPersonnel = new SqlDataAdapter("Select WorkshopCode DSW_ID, date DSW_YY, "
                + "date DSW_MM, '1' DSW_LISTNO, InsuranceNumber DSW_ID1, CONVERT(NVARCHAR(60),Name) DSW_FNAME,CONVERT(NVARCHAR(60),LastName) DSW_LNAME,"
                + "CONVERT(NVARCHAR(60),FatherName) DSW_DNAME, IdentificationNumber DSW_IDNO, IssuePlace DSW_IDPLC, '' DSW_IDATE,convert(nvarchar,BirthDate) DSW_BDATE,Sex DSW_SEX, "
                + "Nationality DSW_NAT, Position DSW_OCP, convert(nvarchar,EmploymentDate) DSW_SDATE, convert(nvarchar,cutDate) DSW_EDATE,Work_2 DSW_DD, "
                + "DailyWage DSW_ROOZ, Continuum DSW_MAH, Raise DSW_MAZ, RaiseWage DSW_MASH, "
                + ((filterGroup == "116") ? "Pay" : "Pay1") + " DSW_TOTL,_Insurance DSW_BIME,0 DSW_PRATE,CONVERT(VARCHAR(6),JobCode) DSW_JOB, CONVERT(NVARCHAR(10),NationalNumber) PER_NATCOD From " + tableName + " " + strSelect, BaseTools.SqlClient.sqlCon);
            // Fill opens and closes the connection on its own when it is closed, so this method
            // does not open sqlCon.
            sqlDaPersonnel.Fill(dt, "Table");

            OleDbConnection Oleconn = new OleDbConnection("Provider=vfpoledb.1;Data Source=" + filePath);
            OleDbCommand ocomm = new OleDbCommand("", Oleconn);
            Oleconn.Open();
            // One converter is shared by every row and field of this export.
            FarsiConvertClass farsi = new FarsiConvertClass();

            foreach (DataRow dr in dt.Tables["Table"].Rows)
            {
                // The command text is rebuilt for each row: one "?," is added per column, and the
                // trailing comma is cut off at the end.
                ocomm.CommandText = "Insert Into DSKWOR00 values( ";
                ocomm.Parameters.Clear();
                foreach (DataColumn dc in dt.Tables["Table"].Columns)
                {
                    // Each DSW_LNAME value is written to the console before it is converted.
                    if (dc.ColumnName.ToString() == "DSW_LNAME")
                    {
                        Console.WriteLine(dr[dc.ColumnName].ToString());
                    }
                    switch (dc.ColumnName)
                    {
                        case "DSW_ID":
                        case "DSW_ID1":
                        case "DSW_LISTNO":
                        case "DSW_IDNO":
                        case "DSW_IDATE":
                        case "DSW_JOB":
                            // Code and ID columns are sent as strings, so a null becomes an empty
                            // string.
                            ocomm.Parameters.AddWithValue("@" + dc.ColumnName, Convert.ToString(dr[dc.ColumnName])); break;

                        case "DSW_YY":
                            // The two year digits after the century are sent as an integer, for
                            // example "92" becomes 92.
                            ocomm.Parameters.AddWithValue("@" + dc.ColumnName, Convert.ToInt32((BaseTools.Date.PersianDate(Convert.ToDateTime(dr[dc.ColumnName])).Substring(2, 2))));
                            break;

                        case "DSW_MM":

                            ocomm.Parameters.AddWithValue("@" + dc.ColumnName, Convert.ToInt16((BaseTools.Date.PersianDate(Convert.ToDateTime(dr[dc.ColumnName])).Substring(5, 2))));
                            break;

                        case "DSW_SDATE":
                        case "DSW_EDATE":
                        case "DSW_BDATE":
                            // A missing date is sent as an empty string; a present one is sent as
                            // YY/MM/DD text.
                            if (dr[dc.ColumnName].ToString() != "")
                                ocomm.Parameters.AddWithValue("@" + dc.ColumnName, BaseTools.Date.PersianDate(Convert.ToDateTime(dr[dc.ColumnName])).Substring(2));
                            else
                                ocomm.Parameters.AddWithValue("@" + dc.ColumnName, "");
                            break;

                        case "DSW_FNAME":
                        case "DSW_LNAME":
                        case "DSW_DNAME":
                        case "DSW_IDPLC":
                        case "DSW_SEX":
                        case "DSW_NAT":
                        case "DSW_OCP":
                            // Names and places are converted to the target encoding without the
                            // surrounding quotes that InsertDSKWOR adds.
                            ocomm.Parameters.AddWithValue("@" + dc.ColumnName, farsi.ConvertUniToIran(dr[dc.ColumnName].ToString()));
                            break;
                        case "PER_NATCOD":

                            // An empty national number is replaced with ten zeros so the field is
                            // never blank.
                            if (Convert.ToString(dr[dc.ColumnName]) == "")
                            { ocomm.Parameters.AddWithValue("@" + dc.ColumnName, "0000000000"); }

                            else
                            {
                                ocomm.Parameters.AddWithValue("@" + dc.ColumnName, Convert.ToString(dr[dc.ColumnName]));
                            }
                            break;

                        default:
                            ocomm.Parameters.AddWithValue("@" + dc.ColumnName, dr[dc.ColumnName]);
                            break;

                    }
                    ocomm.CommandText += "?,";
                }
                // With three columns the text becomes "Insert Into DSKWOR00 values( ?,?,?)": the
                // trailing comma is replaced by the closing bracket.
                ocomm.CommandText = ocomm.CommandText.Substring(0, ocomm.CommandText.Length - 1) + ")";

                // Each row is committed on its own with no transaction, so if a later row fails,
                // the rows already inserted stay in the file.
                ocomm.ExecuteNonQuery();

            }
            Oleconn.Close();

        }

        public void InsertIntoDSKKAR(string filterGroup, string tableName, string strSelect, string filePath)
        {
            DataSet dt = new DataSet();
            // CASE turns a null employer share or idle amount into 0, so a group whose values are
            // all null totals 0 instead of null; filterGroup "116" picks Pay, and any other value
            // picks Pay1.
            SqlDataAdapter sqlDaPersonnel = new SqlDataAdapter("SELECT  WorkshopCode DSK_ID, Workshop DSK_NAME, "
                + "WorkshopEmployerName DSK_FARM,WorkshopAddress DSK_ADRS, 1 DSK_KIND, convert(nvarchar,date) DSK_YY,convert(nvarchar,date) DSK_MM, 1 DSK_LISTNO, '' DSK_DISC, "
                + "COUNT(PersonnelId) DSK_NUM, SUM([WORK_2]) DSK_TDD, SUM(DailyWage) DSK_TROOZ, SUM(Continuum) DSK_TMAH, SUM(Raise) DSK_TMAZ,"
                + "SUM(RaiseWage) DSK_TMASH, "
                + ((filterGroup == "116") ? "SUM(Pay)" : "SUM(Pay1)")
                + " DSK_TTOTL, SUM(_Insurance) DSK_TBIME, SUM(CASE WHEN EmployerInsurance IS NULL THEN 0 ELSE EmployerInsurance END) DSK_TKOSO, "
                + "SUM(CASE WHEN Idle IS NULL THEN 0 ELSE Idle END) DSK_BIC, 0 DSK_RATE, 0 DSK_PREATE,0 DSK_BIMH, '' MON_PYM "
                + "FROM " + tableName + " "
                + strSelect
                + " GROUP BY WorkshopCode, Workshop, WorkshopEmployerName, WorkshopAddress, convert(nvarchar,date), convert(nvarchar,date) ", BaseTools.SqlClient.sqlCon);
            sqlDaPersonnel.Fill(dt, "Table");
            OleDbConnection Oleconn = new OleDbConnection("Provider=vfpoledb.1;Data Source=" + filePath);
            OleDbCommand ocomm = new OleDbCommand("", Oleconn);
            Oleconn.Open();
            FarsiConvertClass farsi = new FarsiConvertClass();

            foreach (DataRow dr in dt.Tables["Table"].Rows)
            {
                ocomm.CommandText = "insert into DSKKAR00 values( ";
                ocomm.Parameters.Clear();

                foreach (DataColumn dc in dt.Tables["Table"].Columns)
                {
                    switch (dc.ColumnName)
                    {
                        case "DSK_ID":
                        case "DSK_LISTNO":
                        case "DSK_DISC":
                        case "MON_PYM":
                            ocomm.Parameters.AddWithValue("@" + dc.ColumnName, Convert.ToString(dr[dc.ColumnName]));
                            break;

                        case "DSK_YY":
                            // The year and month are both sent as Int32 values, so a month of "05"
                            // is sent as 5.
                            ocomm.Parameters.AddWithValue("@" + dc.ColumnName, Convert.ToInt32(BaseTools.Date.PersianDate(Convert.ToDateTime(dr[dc.ColumnName])).Substring(2, 2)));
                            break;

                        case "DSK_MM":
                            ocomm.Parameters.AddWithValue("@" + dc.ColumnName, Convert.ToInt32(BaseTools.Date.PersianDate(Convert.ToDateTime(dr[dc.ColumnName])).Substring(5, 2)));
                            break;

                        case "DSK_NAME":
                        case "DSK_FARM":
                        case "DSK_ADRS":
                            ocomm.Parameters.AddWithValue("@" + dc.ColumnName, farsi.ConvertUniToIran(dr[dc.ColumnName].ToString()));
                            break;

                        default:
                            ocomm.Parameters.AddWithValue("@" + dc.ColumnName, dr[dc.ColumnName]);
                            break;
                    }
                    // The placeholders are built in the same way as in InsertIntoDSKWOR, one for
                    // each selected column.
                    ocomm.CommandText += "?,";
                }
                ocomm.CommandText = ocomm.CommandText.Substring(0, ocomm.CommandText.Length - 1) + ")";
                ocomm.ExecuteNonQuery();
            }
            Oleconn.Close();


        }
        #endregion

        #region Creat tax Files

        public void CreateTaxFile(string filterGroup, string strSelect, string strPath)
        {
            // strSelect must hold a 10-character date starting at index 13; it is converted to a
            // Persian date, and its 4-digit year and 2-digit month name all three files.
            string persianDate = BaseTools.Date.PersianDate(Convert.ToDateTime(strSelect.Substring(13, 10).ToString()));
            string year = persianDate.Substring(0, 4);
            string month = persianDate.Substring(5, 2);

            // The private WH overload writes only employee lines; the public overload also puts
            // the employer line first.
            CreateWHTaxFile(filterGroup, strSelect, strPath, year, month);
            CreateWPTaxFile(strSelect, strPath, year, month);
            CreateWKTaxFile(strSelect, strPath, year, month);
        }

        #region Melat

        public void CreateMelatFile(object[] strSelect, string title, string filePath, GridEX grid)
        {
            //Get Data
            DataSet dsData;
            DataRow[] dr;

            // Only the first element of strSelect is run as a query, and the resulting rows are
            // passed to the file writer in order.
            dsData = BaseTools.SqlClient.setData(new string[] { strSelect[0].ToString() });
            dr = dsData.Tables[0].Select();

            CreateMelatPayFile(title, filePath, grid, dr);
        }

        /// <summary>
        /// Writes one fixed-width line per data row using the field layout held in the grid,
        /// followed by a control-number header.
        /// </summary>
        private void CreateMelatPayFile(string title, string filePath, GridEX grid, DataRow[] dr)
        {
            StreamWriter txtWriter = new StreamWriter(filePath, false, Encoding.Unicode);
            string strTemp;
            long sum = 0;
            string header = "";
            // Slot 0 is kept for the header, which needs the count and total known only after all
            // rows are formatted; rows go into slots 1..n.
            string[] allContent = new string[dr.Length + 1];
            string fieldValue, fieldSize, fieldPrefix;
            // The delimiter is empty, so appending it and cutting it off later both leave the line
            // unchanged.
            string delimiter = "";
            string newRow = "\r\n";
            int i; GridEXRow gr;
            int j;
            for (i = 0; i < dr.Length; i++)
            {
                strTemp = ""; header = "";
                // Each grid row describes one output field; only rows whose Show cell is true add
                // text to the line.
                for (j = 0; j < grid.RowCount; j++)
                {
                    gr = grid.GetRow(j);
                    if (Convert.ToBoolean(gr.Cells["Show"].Text))
                    {
                        // MainField names the data column to read; Size is the padded width, and
                        // Prefix is the padding character.
                        fieldValue = dr[i][gr.Cells["MainField"].Text].ToString();
                        fieldSize = gr.Cells["Size"].Text;
                        fieldPrefix = gr.Cells["Prefix"].Text;
                        // FieldType 3 writes the grid's FilterValue date in the given Format, not
                        // the data value, and writes nothing when FilterValue is empty.
                        if (Convert.ToInt16(gr.Cells["FieldType"].Text) == 3)
                        {
                            if (gr.Cells["FilterValue"].Text != "")
                                strTemp += BaseTools.Methods.createDate(Convert.ToDateTime(gr.Cells["FilterValue"].Text), gr.Cells["Format"].Text.Trim());
                        }
                        else if (Convert.ToInt16(gr.Cells["FieldType"].Text) == 4)
                        {
                            if (Convert.ToBoolean(gr.Cells["Sum"].Text))
                            {
                                // Only fields marked Sum add to the header total, and their text
                                // must parse as an Int32.
                                sum += Convert.ToInt32(fieldValue);
                                if (fieldPrefix == "") fieldPrefix = " ";
                                // PadLeft fills up to Size but never cuts, so a value longer than
                                // Size makes the line longer; Convert.ToChar needs the prefix to
                                // be exactly one character.
                                strTemp += fieldValue.ToString().PadLeft(Convert.ToInt16(fieldSize), Convert.ToChar(fieldPrefix));
                            }
                            else
                            {
                                if (fieldPrefix == "") fieldPrefix = " ";
                                strTemp += fieldValue.ToString().PadLeft(Convert.ToInt16(fieldSize), Convert.ToChar(fieldPrefix));
                            }
                        }
                        else
                        {
                            if (fieldPrefix == "") fieldPrefix = " ";
                            strTemp += fieldValue.ToString().PadLeft(Convert.ToInt16(fieldSize), Convert.ToChar(fieldPrefix));
                        }
                    }
                    //Adding Delimiter
                    strTemp += delimiter;
                }
                // Each line ends with a fixed run of zeros followed by the title, right-aligned in
                // 30 characters.
                strTemp += "00000000000000000"
                            + title.Trim().PadLeft(Convert.ToInt16(30), Convert.ToChar(" "));
                strTemp = strTemp.Substring(0, strTemp.Length - delimiter.Length);
                strTemp += newRow;
                // Literal backslash-n and backslash-r sequences in the data are turned into real
                // line-break characters.
                strTemp = strTemp.Replace("\\n", "\n").Replace("\\r", "\r");
                allContent[i + 1] = strTemp;
            }

            // The header is the row count padded to 10 digits and the total padded to 15; for
            // example, 3 rows summing to 4500 give 0000000003000000000004500.
            header = dr.Length.ToString().PadLeft(Convert.ToInt16(10), Convert.ToChar("0"));
            header += sum.ToString().PadLeft(Convert.ToInt16(15), Convert.ToChar("0"));
            header += "\r\n";
            allContent[0] = header;

            for (i = 0; i < allContent.Length; i++)
            {
                // Data lines are always written, but the header is written only when the summed
                // total is above zero.
                if (i > 0 || (i == 0 && sum > 0))
                    txtWriter.Write(allContent[i]);
            }
            txtWriter.Flush();
            txtWriter.Close();
        }

        #endregion

        #region Maskan

        public void CreateMaskanFile(object[] strSelect, string title, string filePath, GridEX grid)
        {
            //Get Data
            DataSet dsData;
            DataRow[] dr;

            // Only the first element of strSelect is run as a query, as in CreateMelatFile.
            dsData = BaseTools.SqlClient.setData(new string[] { strSelect[0].ToString() });
            dr = dsData.Tables[0].Select();

            CreateMaskanExcelFile(title, filePath, grid, dr);
        }

        /// <summary>
        /// Builds an Excel sheet with a title row, a header row, one row per data row, and SUM
        /// totals for numeric columns marked Sum.
        /// </summary>
        public void CreateMaskanExcelFile(string title, string filePath, GridEX grid, DataRow[] dr)
        {
            Excel.Application objApp = new Excel.Application();

            try
            {
                Excel.Workbooks objBooks = objApp.Workbooks;
                CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
                // Excel calls run under en-US culture; the user's culture is stored here and
                // restored after the file is saved.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                Excel._Workbook objBook = objBooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                Excel.Sheets objSheets = objBook.Worksheets;
                Excel._Worksheet objSheet = (Excel._Worksheet)objSheets.get_Item(1);
                // -1 is the COM true value, so the sheet is shown right to left.
                objSheet._DisplayRightToLeft = -1;
                Excel.Range range;
                // The starting value of 3 covers the date, time and description columns that are
                // added around the shown grid fields.
                int fieldCount = 3;
                GridEXRow gr;
                for (int j = 0; j < grid.RowCount; j++)
                {
                    gr = grid.GetRow(j);
                    if (Convert.ToBoolean(gr.Cells["Show"].Text))
                    {
                        fieldCount++;
                    }
                }
                string[] header = new string[fieldCount];
                int[] fieldSize = new int[fieldCount];
                string[] format = new string[fieldCount];
                bool[] Sum = new bool[fieldCount];
                header[0] = rm.GetString("CurrentDate");
                fieldSize[0] = 10;
                format[0] = "yyyy/mm/dd";
                header[1] = rm.GetString("CurrentTime");
                fieldSize[1] = 8;
                format[1] = "hh:mm:ss";
                int counter = 2;
                for (int j = 0; j < grid.RowCount; j++)
                {
                    gr = grid.GetRow(j);
                    if (Convert.ToBoolean(gr.Cells["Show"].Text))
                    {
                        header[counter] = gr.Cells["Field"].Text;
                        // A Size of 0 becomes a column width of 20.
                        fieldSize[counter] = Convert.ToInt16(gr.Cells["Size"].Text) == 0 ? 20 : Convert.ToInt16(gr.Cells["Size"].Text);

                        // FieldType 3 gets a date format, FieldType 4 gets a thousands-separated
                        // number format, and other types get General.
                        if (Convert.ToInt16(gr.Cells["FieldType"].Text) == 3)
                            format[counter] = "yyyy/mm/dd";
                        else if (Convert.ToInt16(gr.Cells["FieldType"].Text) == 4)
                        {
                            format[counter] = "##,##0";
                        }
                        else
                            format[counter] = "";
                        Sum[counter] = Convert.ToBoolean(gr.Cells["Sum"].Value);
                        counter++;
                    }
                }
                // After the loop, counter equals fieldCount - 1, so the description always takes
                // the last slot.
                header[counter] = rm.GetString("Description");
                fieldSize[counter] = 35;
                format[counter] = "";

                //Add Header and Footer
                //fill the first line
                range = objSheet.get_Range("A1", System.Convert.ToChar(64 + fieldCount).ToString() + "1");
                // Column letters are made as char 64 + fieldCount, so fieldCount 5 gives "E"; this
                // works only for up to 26 columns, A to Z.
                range.ColumnWidth = fieldSize;
                range.Merge(fieldCount);
                range.Value2 = title;
                range.Font.Bold = true;
                range.Font.Size = 14;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                range.Interior.ColorIndex = 35;
                range.Borders.ColorIndex = 1;

                //fill the second line
                range = objSheet.get_Range("A2", System.Convert.ToChar(64 + fieldCount).ToString() + "2");
                // The header array fills row 2 one element per cell, in the same order as the
                // widths and formats.
                range.Value2 = header;
                range.Font.Bold = true;
                range.Font.Size = 12;
                range.Interior.ColorIndex = 35;
                range.Borders.ColorIndex = 1;
                //fill the body and footer

                for (int i = 0; i < dr.Length; i++)
                {
                    // Get the Range object
                    range = objSheet.get_Range(System.Convert.ToChar(65).ToString() + System.Convert.ToString(i + 3), System.Convert.ToChar(65).ToString() + System.Convert.ToString(i + 3));
                    // Change the Cell text
                    range.Value2 = BaseTools.Date.PersianDate(DateTime.Now.Date);
                    // Data row i goes to sheet row i + 3 because rows 1 and 2 hold the title and
                    // headers; column A gets today's Persian date.
                    range.Borders.ColorIndex = 1;

                    // Get the Range object
                    range = objSheet.get_Range(System.Convert.ToChar(66).ToString() + System.Convert.ToString(i + 3), System.Convert.ToChar(66).ToString() + System.Convert.ToString(i + 3));
                    // Change the Cell text
                    range.Value2 = DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString();

                    // The time written above is joined from unpadded parts, so 9 h 5 min 7 s
                    // appears as 9:5:7.
                    range.Borders.ColorIndex = 1;

                    // Data values are copied by position from ItemArray into columns C onward, not
                    // by MainField name, so the query's column order must match the order of the
                    // shown grid rows.
                    for (int j = 0; j < (fieldCount - 3); j++)
                    {
                        // Get the Range object
                        range = objSheet.get_Range(System.Convert.ToChar(65 + j + 2).ToString() + System.Convert.ToString(i + 3), System.Convert.ToChar(65 + j + 2).ToString() + System.Convert.ToString(i + 3));
                        // Change the Cell text
                        range.Value2 = dr[i].ItemArray[j];
                        range.Borders.ColorIndex = 1;

                    }
                    // The title is repeated in the last column of every data row.
                    range = objSheet.get_Range(System.Convert.ToChar(65 + fieldCount - 1).ToString() + System.Convert.ToString(i + 3), System.Convert.ToChar(65 + fieldCount - 1).ToString() + System.Convert.ToString(i + 3));
                    range.Value2 = title;
                    range.Borders.ColorIndex = 1;
                }

                range = objSheet.get_Range("A1", "A1000");
                // Formats and totals are applied only when there is at least one data row.
                if (dr.Length > 0)
                {
                    for (int j = 0; j < format.Length; j++)
                    {
                        range = objSheet.get_Range(System.Convert.ToChar(65 + j).ToString() + "3", System.Convert.ToChar(65 + j).ToString() + dr.Length.ToString());
                        // The format is applied to the whole column, so the title and header cells
                        // in that column get it too.
                        range.EntireColumn.NumberFormat = format[j];
                        // Only numeric columns marked Sum get a total; the date, time and
                        // description slots keep the default false in Sum.
                        if ((Sum[j]) && (format[j] == "##,##0"))
                        {
                            range = objSheet.get_Range(System.Convert.ToChar(65 + j).ToString() + (dr.Length + 3).ToString(), System.Convert.ToChar(65 + j).ToString() + (dr.Length + 3).ToString());
                            // With 4 data rows in rows 3 to 6, the total goes in row 7 as
                            // =SUM(C3:C6) for column C.
                            range.Formula = "=SUM(" + System.Convert.ToChar(65 + j).ToString() + "3:" + System.Convert.ToChar(65 + j).ToString() + (dr.Length + 2).ToString() + ")";
                            range.Font.Size = 12;
                            range.Font.Bold = true;
                        }
                    }
                }
                // Marking the book as saved and using SaveCopyAs writes the file without a prompt;
                // Close(false) then discards the open workbook.
                objBook.Saved = true;
                objBook.SaveCopyAs(filePath);
                objBook.Close(false, Type.Missing, Type.Missing);
                objApp.UserControl = false;

                //Set the culture to user setting
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
            finally
            {
                // Quit runs in finally, so Excel is told to exit even when building the sheet
                // fails.
                objApp.Quit();
            }
        }

        #endregion

        #region TAX

        /// <summary>
        /// Writes WH plus the 4-digit Persian year and 2-digit month plus .txt into strPath, with
        /// the employer line first and then one line per employee; strPath must end with a
        /// separator.
        /// </summary>
        public void CreateWHTaxFile(string filterGroup, string strSelect, string strPath)
        {
            List<string> lstTemp = new List<string>();
            string persianDate = BaseTools.Date.PersianDate(Convert.ToDateTime(strSelect.Substring(13, 10).ToString()));
            string year = persianDate.Substring(0, 4);
            string month = persianDate.Substring(5, 2);

            // If the file is locked, nothing is written and no message is shown; if it is missing,
            // FileInUse creates it empty first.
            if (!FileInUse(strPath + "WH" + year + month + ".txt"))
            {
                StreamWriter txtWriter = new StreamWriter(strPath + "WH" + year + month + ".txt", false, Encoding.Unicode);
                // The employer line must be added before the employee lines so that it comes first
                // in the file.
                EmployerTaxInfo(strSelect, year, month, lstTemp);
                EmployeeTaxInfo(filterGroup, strSelect, lstTemp);
                for (int j = 0; j < lstTemp.Count; j++)
                {
                    txtWriter.Write(lstTemp[j]);
                }
                txtWriter.Flush();
                txtWriter.Close();
            }
        }

        private void CreateWHTaxFile(string filterGroup, string strSelect, string strPath, string year, string month)
        {
            List<string> lstTemp = new List<string>();
            // The private overload writes the same WH file name but with employee lines only.
            if (!FileInUse(strPath + "WH" + year + month + ".txt"))
            {
                StreamWriter txtWriter = new StreamWriter(strPath + "WH" + year + month + ".txt", false, Encoding.Unicode);
                EmployeeTaxInfo(filterGroup, strSelect, lstTemp);
                for (int j = 0; j < lstTemp.Count; j++)
                {
                    txtWriter.Write(lstTemp[j]);
                }
                txtWriter.Flush();
                txtWriter.Close();
            }
        }

        private void CreateWPTaxFile(string strSelect, string strPath, string year, string month)
        {
            List<string> lstTemp = new List<string>();
            // The WP file gets one personal-details line per employee from EmployeeInfo.
            if (!FileInUse(strPath + "WP" + year + month + ".txt"))
            {
                StreamWriter txtWriter = new StreamWriter(strPath + "WP" + year + month + ".txt", false, Encoding.Unicode);
                EmployeeInfo(strSelect, lstTemp);
                for (int j = 0; j < lstTemp.Count; j++)
                {
                    txtWriter.Write(lstTemp[j]);
                }
                txtWriter.Flush();
                txtWriter.Close();
            }
        }

        private void CreateWKTaxFile(string strSelect, string strPath, string year, string month)
        {
            List<string> lstTemp = new List<string>();
            // The WK file gets the monthly tax total from TaxSummary.
            if (!FileInUse(strPath + "WK" + year + month + ".txt"))
            {
                StreamWriter txtWriter = new StreamWriter(strPath + "WK" + year + month + ".txt", false, Encoding.Unicode);
                TaxSummary(strSelect, year, month, lstTemp);
                for (int j = 0; j < lstTemp.Count; j++)
                {
                    txtWriter.Write(lstTemp[j]);
                }
                txtWriter.Flush();
                txtWriter.Close();
            }
        }

        /// <summary>
        /// 	تهیه جمع حقوق پرداختی در ماه
        /// </summary>
        private void TaxSummary(string strSelect, string year, string month, List<string> lstTemp)
        {
            string strTemp = "";
            // strSelect follows the view name with no space, so it must start with a space; the
            // SUM query returns a single row.
            SqlCommand sqlCmd = new SqlCommand("Select sum(tax) sumTax From vwEmployeeTaxInfo" + strSelect, BaseTools.SqlClient.sqlCon);
            SqlDataReader sqlDR = sqlCmd.ExecuteReader();
            try
            {
                while (sqlDR.Read())
                {
                    // An empty year or month is written as 0.
                    strTemp += (year != "") ? year + "," : "0,";
                    strTemp += (month != "") ? month + "," : "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    string strDate = BaseTools.Date.PersianDate(_cGroupTitle.IssueDate);
                    // The issue date YYYY/MM/DD is written as YYYYMMDD, so _cGroupTitle.IssueDate
                    // must be set before this runs.
                    strTemp += strDate.Substring(0, 4) + strDate.Substring(5, 2) + strDate.Substring(8, 2) + ",";
                    strTemp += "6,";
                    strTemp += ",";
                    strTemp += ",";
                    strTemp += ",";
                    strTemp += ",";
                    strTemp += ",";
                    strTemp += sqlDR["sumTax"].ToString() + ",";
                    strTemp += ",";
                    strTemp += "0";
                    // Unlike the other tax lines, this line gets no trailing CRLF.
                    lstTemp.Add(strTemp);
                }
            }
            catch (SqlException sqlError)
            {
                // Only SqlExceptions thrown while reading are caught here, because ExecuteReader
                // runs before the try.
                BaseTools.SqlClient.ExceptionMessage(sqlError.Number, sqlError.State);
            }
            finally
            {
                sqlDR.Close();
            }
        }

        private void EmployerTaxInfo(string strSelect, string year, string month, List<string> lstTemp)
        {
            string strTemp = "";
            // Keeps the first 7 characters and everything from index 29 onward, dropping the 22
            // characters between them, which include the date at index 13; the employer view is
            // filtered by the rest.
            string strWhere = strSelect.Substring(0, 7) + strSelect.Substring(29);
            SqlCommand sqlCmd = new SqlCommand("Select * From vwEmployerTaxInfo" + strWhere, BaseTools.SqlClient.sqlCon);
            SqlDataReader sqlDR = sqlCmd.ExecuteReader();
            try
            {
                while (sqlDR.Read())
                {
                    // Empty identifier fields are written as 0 so the comma-separated line keeps a
                    // value in each slot.
                    strTemp += (sqlDR["TFN"].ToString() != "") ? sqlDR["TFN"].ToString() + "," : "0,";
                    strTemp += (sqlDR["WorkshopCode"].ToString() != "") ? sqlDR["WorkshopCode"].ToString() + "," : "0,";
                    strTemp += (year != "") ? year + "," : "0,";
                    strTemp += (month != "") ? month + "," : "0,";
                    strTemp += sqlDR["CompanyType"].ToString() + ",";
                    strTemp += sqlDR["CompanyCategory"].ToString() + ",";
                    strTemp += sqlDR["Name"].ToString() + ",";
                    strTemp += sqlDR["Family"].ToString() + ",";
                    strTemp += sqlDR["WorkshopName"].ToString() + ",";
                    strTemp += (sqlDR["TIN"].ToString() != "") ? sqlDR["TIN"].ToString() + "," : "0,";
                    strTemp += (sqlDR["PostCode"].ToString() != "") ? sqlDR["PostCode"].ToString() + "," : "0,";
                    // Only the text after the first '-' of the phone number is written; with no
                    // dash, IndexOf gives -1, so Substring(0) keeps the whole number.
                    strTemp += (sqlDR["Telephone"].ToString() != "") ? sqlDR["Telephone"].ToString().Substring(sqlDR["Telephone"].ToString().IndexOf('-') + 1) + "," : "0,";
                    strTemp += sqlDR["Address"].ToString() + ",";
                    strTemp += (sqlDR["signatoryNationalNumber1"].ToString() != "") ? sqlDR["signatoryNationalNumber1"].ToString() + "," : "0,";
                    strTemp += sqlDR["SignatoryName1"].ToString() + ",";
                    strTemp += sqlDR["SignatoryLastName1"].ToString() + ",";
                    strTemp += sqlDR["SignatoryPosition1"].ToString() + ",";
                    strTemp += sqlDR["signatoryNationalNumber2"].ToString() + ",";
                    strTemp += sqlDR["SignatoryName2"].ToString() + ",";
                    strTemp += sqlDR["SignatoryLastName2"].ToString() + ",";
                    strTemp += sqlDR["SignatoryPosition2"].ToString();
                    strTemp += "\r\n";
                    lstTemp.Add(strTemp);
                }
            }
            catch (SqlException sqlError)
            {
                BaseTools.SqlClient.ExceptionMessage(sqlError.Number, sqlError.State);
            }
            finally
            {
                sqlDR.Close();
            }
        }

        /// <summary>
        /// Builds one comma-separated tax line per employee from vwEmployeeTaxInfo, mixing view
        /// values with fixed literal fields.
        /// </summary>
        private void EmployeeTaxInfo(string filterGroup, string strSelect, List<string> lstTemp)
        {
            string strTemp;
            SqlCommand sqlCmd = new SqlCommand("SELECT * From vwEmployeeTaxInfo " + strSelect, BaseTools.SqlClient.sqlCon);
            SqlDataReader sqlDR = sqlCmd.ExecuteReader();
            try
            {
                while (sqlDR.Read())
                {
                    strTemp = "";
                    strTemp += sqlDR["NationalNumber"].ToString() + ",";
                    strTemp += "1" + ",";
                    strTemp += sqlDR["YearlyWorkMonths"].ToString() + ",";

                    string dateLeaving = sqlDR["LeavingWorkDate"].ToString();
                    if (dateLeaving != "")
                    {
                        // Writes 1 when the leaving date falls in the same Persian year and month
                        // as the date at index 13 of strSelect; the first 7 characters give
                        // YYYY/MM.
                        if (BaseTools.Date.PersianDate(Convert.ToDateTime(strSelect.Substring(13, 10))).Substring(0, 7) == BaseTools.Date.PersianDate(Convert.ToDateTime(dateLeaving)).Substring(0, 7))
                            strTemp += "1,";
                        else
                            strTemp += "0,";
                    }
                    else
                        strTemp += "0,";

                    strTemp += "85,";
                    strTemp += "1,";
                    string strDate = "";
                    if (sqlDR["EmploymentDate"].ToString() != "")
                    {
                        strDate = BaseTools.Date.PersianDate(Convert.ToDateTime(sqlDR["EmploymentDate"]));
                        // Dates are written as YYYYMMDD, and a missing date leaves an empty field.
                        strTemp +=  strDate.Substring(0, 4) + strDate.Substring(5, 2) + strDate.Substring(8, 2) + ",";
                    }
                    else
                        strTemp += ",";

                    if (sqlDR["ContractEndDate"].ToString() != "")
                    {
                        strDate = BaseTools.Date.PersianDate(Convert.ToDateTime(sqlDR["ContractEndDate"]));
                        strTemp += strDate.Substring(0, 4) + strDate.Substring(5, 2) + strDate.Substring(8, 2) + ",";
                    }
                    else
                        strTemp += ",";
                    strTemp += "1,";
                    strTemp += sqlDR["workCondition"].ToString() + ",";
                    // Empty taxable amounts are written as 0.
                    strTemp += (sqlDR["TaxableContinuum"].ToString() != "") ? sqlDR["TaxableContinuum"].ToString() + "," : "0,";
                    strTemp += (sqlDR["TaxablePayUp"].ToString() != "") ? sqlDR["TaxablePayUp"].ToString() + "," : "0,";
                    strTemp += "1,";
                    strTemp += "0,";
                    strTemp += "1,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += (sqlDR["TaxableTimesTables"].ToString() != "") ? sqlDR["TaxableTimesTables"].ToString() + "," : "0,";
                    strTemp += (sqlDR["TaxableNonContinuum"].ToString() != "") ? sqlDR["TaxableNonContinuum"].ToString() + "," : "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    strTemp += "0,";
                    // The tax value fills the last two fields, the second one without a trailing
                    // comma before the CRLF.
                    strTemp += (sqlDR["Tax"].ToString() != "") ? sqlDR["Tax"].ToString() + "," : "0,";
                    strTemp += (sqlDR["Tax"].ToString() != "") ? sqlDR["Tax"].ToString() : "0";
                    strTemp += "\r\n";
                    lstTemp.Add(strTemp);
                }
            }
            catch (SqlException sqlError)
            {
                BaseTools.SqlClient.ExceptionMessage(sqlError.Number, sqlError.State);
            }
            finally
            {
                sqlDR.Close();
            }
        }

        private void EmployeeInfo(string strSelect, List<string> lstTemp)
        {
            string strTemp;
            // One personal-details line per employee row; null values come out as empty fields
            // because ToString is used.
            SqlCommand sqlCmd = new SqlCommand("SELECT * From vwEmployeeInfo " + strSelect, BaseTools.SqlClient.sqlCon);
            SqlDataReader sqlDR = sqlCmd.ExecuteReader();

            try
            {
                while (sqlDR.Read())
                {
                    strTemp = "";
                    strTemp += sqlDR["NationalityId"].ToString() + ",";
                    strTemp += sqlDR["InformationType"].ToString() + ",";
                    strTemp += sqlDR["NationalNumber"].ToString() + ",";
                    strTemp += sqlDR["Name"].ToString() + ",";
                    strTemp += sqlDR["LastName"].ToString() + ",";
                    strTemp += sqlDR["CountryId"].ToString() + ",";
                    strTemp += ",";
                    strTemp += sqlDR["CertificateId"].ToString() + ",";
                    strTemp += sqlDR["Position"].ToString() + ",";
                    strTemp += sqlDR["InsuranceId"].ToString() + ",";
                    strTemp += sqlDR["Insurance"].ToString() + ",";
                    strTemp += sqlDR["InsuranceNumber"].ToString() + ",";
                    strTemp += sqlDR["PostCode"].ToString() + ",";
                    strTemp += sqlDR["Address"].ToString() + ",";
                    string strDate = "";
                    // The employment and leaving dates are written as YYYYMMDD, or left empty when
                    // missing.
                    if (sqlDR["EmploymentDate"].ToString() != "")
                    {
                        strDate = BaseTools.Date.PersianDate(Convert.ToDateTime(sqlDR["EmploymentDate"]));
                        strTemp += strDate.Substring(0, 4) + strDate.Substring(5, 2) + strDate.Substring(8, 2) + ",";
                    }
                    else
                        strTemp += ",";
                    strTemp +=   sqlDR["EmploymentId"].ToString() + ",";
                    strTemp += sqlDR["Workshop"].ToString() + ",";
                    strTemp += sqlDR["workCondition"].ToString() + ",";
                    strTemp += sqlDR["Contract"].ToString() + ",";
                    if (sqlDR["LeavingWorkDate"].ToString() != "")
                    {
                        strDate = BaseTools.Date.PersianDate(Convert.ToDateTime(sqlDR["LeavingWorkDate"]));
                        strTemp += strDate.Substring(0, 4) + strDate.Substring(5, 2) + strDate.Substring(8, 2) + ",";
                    }
                    else
                        strTemp += ",";
                    strTemp +=  sqlDR["Bodily"].ToString() + ",";
                    strTemp +=  sqlDR["Mobile"].ToString() + ",";
                    strTemp +=  sqlDR["E_mail"].ToString();
                    strTemp += "\r\n";
                    lstTemp.Add(strTemp);
                }
            }
            catch (SqlException sqlError)
            {
                BaseTools.SqlClient.ExceptionMessage(sqlError.Number, sqlError.State);
            }
            finally
            {
                sqlDR.Close();
            }
        }
        #endregion

        #endregion

        #region Tax DataBase

        public void InsertIntoTaxDatabase(string strSelect, string strPath)
        {
            // The same fixed cut as in EmployerTaxInfo removes characters 7 to 28 to build the
            // employer filter.
            string strWhere = strSelect.Substring(0, 7) + strSelect.Substring(29);
            string strDate = BaseTools.Date.PersianDate(Convert.ToDateTime(strSelect.Substring(13, 10).ToString()));
            string year = strDate.Substring(0, 4);
            string month = strDate.Substring(5, 2);

            // The Access file salary.mdb must already exist in strPath and is opened through the
            // Jet provider.
            string Connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPath + "salary.mdb;Jet OLEDB:Database Password=<DATABASE_PASSWORD>";
            OleDbConnection oleCon = new OleDbConnection(Connection);
            try
            {
                oleCon.Open();
                // The employer ID is taken or created first, because every inserted employee row
                // stores it.
                long KarfarmId = InsertIntoTBKarfarma(oleCon, strWhere);

                InsertIntoTBListKarkonan(oleCon, strSelect, KarfarmId);
            }
            catch (OleDbException oleError)
            {
                int i = oleError.ErrorCode;
                // Only this one OLE DB error code produces the msgFile1 message; any other
                // OleDbException is caught without a message.
                if (i == -2147467259)
                {
                    MessageBox.Show(rm.GetString("msgFile1"));
                }
            }
            finally
            {
                // The Access connection is closed in finally even when opening it failed.
                oleCon.Close();
            }
        }

        /// <summary>
        /// کارفرما
        /// </summary>
        private Int64 InsertIntoTBKarfarma(OleDbConnection oleCon, string strWhere)
        {
            // Returns 0 when TBKarfarma is empty and the employer view returns no rows.
            Int64 id = 0;
            OleDbCommand oleComm = new OleDbCommand("", oleCon);
            oleComm.CommandText = "Select ID From TBKarfarma";
            OleDbDataReader oleDr = oleComm.ExecuteReader();
            // If TBKarfarma already has a row, the first ID read is returned and no employer is
            // inserted.
            if (oleDr.Read())
            {
                id = Convert.ToInt64(oleDr["ID"]);
                // The reader is closed before the same command is reused, because the connection
                // cannot run another command while it is open.
                oleDr.Close();
            }
            else
            {
                oleDr.Close();
                SqlCommand sqlComm = new SqlCommand("SELECT * From vwEmployerTaxInfo " + strWhere, BaseTools.SqlClient.sqlCon);
                SqlDataReader sqlDr = sqlComm.ExecuteReader();
                try
                {
                    while (sqlDr.Read())
                    {
                        oleComm.Parameters.Clear();
                        oleComm.CommandText = "Insert into TBKarfarma(Name, Noemoadi, Nationalcode, Mellicode, ShobeNo, Economycode) Values(?, ?, ?, ?, ?, ?)";
                        oleComm.Parameters.AddWithValue("@Name", sqlDr["Name"].ToString());
                        oleComm.Parameters.AddWithValue("@Noemoadi", sqlDr["Noemoadi"].ToString());
                        oleComm.Parameters.AddWithValue("@Nationalcode", sqlDr["Nationalcode"].ToString());
                        oleComm.Parameters.AddWithValue("@Mellicode", sqlDr["Mellicode"].ToString());
                        oleComm.Parameters.AddWithValue("@ShobeNo", sqlDr["ShobeNo"].ToString());
                        oleComm.Parameters.AddWithValue("@Economycode", sqlDr["Economycode"].ToString());
                        try
                        {
                            oleComm.ExecuteNonQuery();

                            oleComm.Parameters.Clear();
                            oleComm.CommandText = "Select ID From TBKarfarma";
                            oleDr = oleComm.ExecuteReader();
                            oleDr.Read();
                            // After the insert, the first row's ID is read again; when the table
                            // started empty, that is the row just added.
                            id = Convert.ToInt64(oleDr["ID"]);
                            oleDr.Close();
                        }
                        catch(OleDbException oleError)
                        {
                            // A failed insert is shown to the user, and the loop continues with
                            // the next employer row.
                            MessageBox.Show(oleError.Message);
                        }
                    }
                }
                catch (SqlException sqlError)
                {
                    BaseTools.SqlClient.ExceptionMessage(sqlError.Number, sqlError.State);
                }
                finally
                {
                    sqlDr.Close();
                }
            }
            return id;
        }

        /// <summary>
        /// فهرست کارکنان
        /// </summary>
        private void InsertIntoTBListKarkonan(OleDbConnection oleCon, string strSelect, Int64 KarfarmId)
        {
            // Adds or updates one TBListKarkonan row per employee, matched on MelliCode, which
            // holds the national number.
            OleDbCommand oleCmd = new OleDbCommand("", oleCon);
            SqlCommand sqlCmd = new SqlCommand("SELECT * From vwEmployeeInfo " + strSelect, BaseTools.SqlClient.sqlCon);
            SqlDataReader sqlDr = sqlCmd.ExecuteReader();
            OleDbDataReader oleDr;
            try
            {
                while (sqlDr.Read())
                {
                    // An empty certificate ID is stored as "0".
                    string certificate = (sqlDr["CertificateId"].ToString() != "") ? sqlDr["CertificateId"].ToString() : "0";
                    oleCmd.Parameters.Clear();
                    oleCmd.CommandText = "Select * From TBListKarkonan Where MelliCode=?";
                    oleCmd.Parameters.AddWithValue("@MelliCode", sqlDr["NationalNumber"].ToString());
                    oleDr = oleCmd.ExecuteReader();

                    // An existing employee is updated with NoeInf 2; a new employee is inserted
                    // with NoeInf 1 and the employer ID from KarfarmId.
                    if (oleDr.Read())
                    {
                        oleCmd.Parameters.Clear();
                        oleCmd.CommandText = "Update TBListKarkonan Set IdSerialList=0, MelliCode=?, Nationality=?"
                                        + ", NoeInf=2, Name=?, Family=?, FatherName=?, Keshvar=?, Madrak=?, KeshvarCode=?"
                                        + " Where MelliCode=?";
                        oleCmd.Parameters.AddWithValue("@MelliCode", sqlDr["NationalNumber"].ToString());
                        oleCmd.Parameters.AddWithValue("@Nationality", sqlDr["NationalityId"].ToString());
                        oleCmd.Parameters.AddWithValue("@Name", sqlDr["Name"].ToString());
                        oleCmd.Parameters.AddWithValue("@Family", sqlDr["LastName"].ToString());
                        oleCmd.Parameters.AddWithValue("@FatherName", sqlDr["FatherName"].ToString());
                        oleCmd.Parameters.AddWithValue("@Keshvar", sqlDr["Country"].ToString());
                        oleCmd.Parameters.AddWithValue("@Madrak", certificate);
                        oleCmd.Parameters.AddWithValue("@KeshvarCode", sqlDr["CountryId"].ToString());
                        // The placeholders are positional, so the WHERE value is added last to
                        // match the final question mark.
                        oleCmd.Parameters.AddWithValue("@WhereMelliCode", sqlDr["NationalNumber"].ToString());
                    }
                    else
                    {
                        oleCmd.Parameters.Clear();
                        oleCmd.CommandText = "Insert into TBListKarkonan (Id, IdSerialList, MelliCode,Nationality,NoeInf, Name, Family, FatherName,Keshvar, Madrak, KeshvarCode) Values(?, 0, ?, ?, 1, ?, ?, ?, ?, ?, ?)";
                        oleCmd.Parameters.AddWithValue("@Id", KarfarmId);
                        oleCmd.Parameters.AddWithValue("@MelliCode", sqlDr["NationalNumber"].ToString());
                        oleCmd.Parameters.AddWithValue("@Nationality", sqlDr["NationalityId"].ToString());
                        oleCmd.Parameters.AddWithValue("@Name", sqlDr["Name"].ToString());
                        oleCmd.Parameters.AddWithValue("@Family", sqlDr["LastName"].ToString());
                        oleCmd.Parameters.AddWithValue("@FatherName", sqlDr["FatherName"].ToString());
                        oleCmd.Parameters.AddWithValue("@Keshvar", sqlDr["Country"].ToString());
                        oleCmd.Parameters.AddWithValue("@Madrak", certificate);
                        oleCmd.Parameters.AddWithValue("@KeshvarCode", sqlDr["CountryId"].ToString());
                    }
                    try 
                    {
                        // The lookup reader is closed only after the branch above has rebuilt the
                        // command, and before that command runs on the same connection.
                        oleDr.Close();
                        oleCmd.ExecuteNonQuery();
                    }
                    catch (OleDbException oleError)
                    {
                        // An OLE DB failure for one employee is shown, and the loop continues with
                        // the next.
                        MessageBox.Show(oleError.Message);
                    }
                }
            }
            catch (SqlException sqlError)
            {
                BaseTools.SqlClient.ExceptionMessage(sqlError.Number, sqlError.State);
            }
            finally
            {
                sqlDr.Close();
            }
        }

        /// <summary>
        /// فهرست
        /// </summary>
        private void InsertIntoTBList(OleDbConnection oleCon, string strWhere, string Year, string Month)
        {
            // Inserts one TBList row per employer row, with IDkarfarma fixed at 1 and the list
            // name taken from _cGroupTitle.Description.
            SqlCommand sqlCmd = new SqlCommand("SELECT * From vwEmployerTaxInfo " + strWhere, BaseTools.SqlClient.sqlCon);
            OleDbCommand oleCmd = new OleDbCommand("", oleCon);
            SqlDataReader sqlDr = sqlCmd.ExecuteReader();
            try
            {
                while (sqlDr.Read())
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.CommandText = " Insert into TBList (IDkarfarma, ListName, NationalCode, ListYear, ListMonth, ShobeCode, Hozeh, CodeEghtesadi, Codemelli) Values(1, ?, ?, ?, ?, ?, ?, ?, ?)";
                    oleCmd.Parameters.AddWithValue("@ListName", Convert.ToString(_cGroupTitle.Description) ?? "");
                    // The parameters follow the column order in the INSERT: the first signatory's
                    // number goes to NationalCode and the second's to Codemelli.
                    oleCmd.Parameters.AddWithValue("@NationalCode", sqlDr["signatoryNationalNumber1"].ToString());
                    oleCmd.Parameters.AddWithValue("@ListYear", Year);
                    oleCmd.Parameters.AddWithValue("@ListMonth", Month);
                    oleCmd.Parameters.AddWithValue("@ShobeCode", sqlDr["WorkShopCode"].ToString());
                    oleCmd.Parameters.AddWithValue("@Hozeh", sqlDr["CodeHozeh"].ToString());
                    oleCmd.Parameters.AddWithValue("@CodeEghtesadi", sqlDr["TIN"].ToString());
                    oleCmd.Parameters.AddWithValue("@Codemelli", sqlDr["signatoryNationalNumber2"].ToString());
                    try
                    {
                        oleCmd.ExecuteNonQuery();
                        
                    }
                    catch (OleDbException oleError)
                    {
                        MessageBox.Show(oleError.Message);
                    }
                }
            }
            catch (SqlException sqlError)
            {
                BaseTools.SqlClient.ExceptionMessage(sqlError.Number, sqlError.State);
            }
            finally
            {
                sqlDr.Close();
            }
        }

        /// <summary>
        /// 	اطلاعات کارمند
        /// </summary>
        private void PTStbHogog(OleDbConnection oleCon, string strSelect)
        {
            DateTime strDate;
            SqlCommand sqlCmd = new SqlCommand("SELECT * From vwPTStbHogog " + strSelect, BaseTools.SqlClient.sqlCon);
            OleDbCommand oleCmd = new OleDbCommand("", oleCon);
            // All existing PTStbHogog rows are deleted before the SQL reader opens, so the table
            // ends up holding only this run's rows.
            oleCmd.CommandText = "Delete from PTStbHogog";
            oleCmd.ExecuteNonQuery();
            SqlDataReader sqlDr = sqlCmd.ExecuteReader();
            try
            {
                while (sqlDr.Read())
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.CommandText = " Insert into PTStbHogog (TFN, MelliCode, TaxYear, TaxMonth, NJariHogog, JariEzafeKar, NJariSayerPardakhtiha, NTotalDaramad, NJariMoafiate91, NDaramadeMashmol, "
                                   + " GJariHogog, MaskanStatus, MaskanMablagh, OtomobilStatus, OtomobilMablagh, GTotalDaramad, "
                                   + " GDaramadeMashmol, PJariHogog, PDaramadeMashmol, NGPTotalDaramadeMashmol, SayereMoafiatha, "
                                   + " FinalDaramadeMashmol, JariTax, FinalTax) Values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    oleCmd.Parameters.AddWithValue("@TFN", sqlDr["TFN"].ToString());
                    oleCmd.Parameters.AddWithValue("@MelliCode", sqlDr["MelliCode"].ToString());

                    if (sqlDr["Date"].ToString() != "")
                    {
                        // The Persian date text is parsed back into a DateTime, so Year and Month
                        // hold the Persian numbers; the month is padded to two digits, for example
                        // 5 becomes "05".
                        strDate = Convert.ToDateTime(BaseTools.Date.PersianDate(Convert.ToDateTime(sqlDr["Date"].ToString())));
                        oleCmd.Parameters.AddWithValue("@TaxYear", strDate.Year.ToString());
                        oleCmd.Parameters.AddWithValue("@TaxMonth", strDate.Month.ToString().PadLeft(2, '0'));
                    }
                    else
                    {
                        // A row without a date gets an empty tax year and month.
                        oleCmd.Parameters.AddWithValue("@TaxYear", "");
                        oleCmd.Parameters.AddWithValue("@TaxMonth", "");
                    }

                    // All amounts are sent as text, in the same positional order as the 24
                    // placeholders.
                    oleCmd.Parameters.AddWithValue("@NJariHogog", sqlDr["NJariHogog"].ToString());
                    oleCmd.Parameters.AddWithValue("@JariEzafeKar", sqlDr["JariEzafeKar"].ToString());
                    oleCmd.Parameters.AddWithValue("@NJariSayerPardakhtiha", sqlDr["NJariSayerPardakhtiha"].ToString());
                    oleCmd.Parameters.AddWithValue("@NTotalDaramad", sqlDr["NTotalDaramad"].ToString());
                    oleCmd.Parameters.AddWithValue("@NJariMoafiate91", sqlDr["NJariMoafiate91"].ToString());
                    oleCmd.Parameters.AddWithValue("@NDaramadeMashmol", sqlDr["NDaramadeMashmol"].ToString());
                    oleCmd.Parameters.AddWithValue("@GJariHogog", sqlDr["GJariHogog"].ToString());
                    oleCmd.Parameters.AddWithValue("@MaskanStatus", sqlDr["MaskanStatus"].ToString());
                    oleCmd.Parameters.AddWithValue("@MaskanMablagh", sqlDr["MaskanMablagh"].ToString());
                    oleCmd.Parameters.AddWithValue("@OtomobilStatus", sqlDr["OtomobilStatus"].ToString());
                    oleCmd.Parameters.AddWithValue("@OtomobilMablagh", sqlDr["OtomobilMablagh"].ToString());
                    oleCmd.Parameters.AddWithValue("@GTotalDaramad", sqlDr["GTotalDaramad"].ToString());
                    oleCmd.Parameters.AddWithValue("@GDaramadeMashmol", sqlDr["GDaramadeMashmol"].ToString());
                    oleCmd.Parameters.AddWithValue("@PJariHogog", sqlDr["PJariHogog"].ToString());
                    oleCmd.Parameters.AddWithValue("@PDaramadeMashmol", sqlDr["PDaramadeMashmol"].ToString());
                    oleCmd.Parameters.AddWithValue("@NGPTotalDaramadeMashmol", sqlDr["NGPTotalDaramadeMashmol"].ToString());
                    oleCmd.Parameters.AddWithValue("@SayereMoafiatha", sqlDr["SayereMoafiatha"].ToString());
                    oleCmd.Parameters.AddWithValue("@FinalDaramadeMashmol", sqlDr["FinalDaramadeMashmol"].ToString());
                    oleCmd.Parameters.AddWithValue("@JariTax", sqlDr["JariTax"].ToString());
                    oleCmd.Parameters.AddWithValue("@FinalTax", sqlDr["FinalTax"].ToString());
                    try
                    {
                        oleCmd.ExecuteNonQuery();
                    }
                    catch (OleDbException oleError)
                    {
                        // A failed insert is shown, and the loop goes on to the next row.
                        MessageBox.Show(oleError.Message);
                    }
                }
            }
            catch (SqlException sqlError)
            {
                BaseTools.SqlClient.ExceptionMessage(sqlError.Number, sqlError.State);
            }
            finally
            {
                sqlDr.Close();
            }
        }

        #endregion



    }
}
