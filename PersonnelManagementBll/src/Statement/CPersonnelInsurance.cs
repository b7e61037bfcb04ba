/*
 * Keeps one person's insurance record and reads or writes it through stored procedures, mostly on
 * the shared SqlClient.sqlCon connection. Fetch loads all of a person's insurance titles and their
 * detail rows into a DataSet with a relation between them. Insert and Update first apply a
 * main-insurance check through mainInsurance, then run their procedure. Any rows the procedure
 * returns are treated as a list of people that blocks the save. EditId carries the two criteria of
 * the record being updated or deleted.
 */
using System;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SqlClient;
using BaseTools;

namespace PersonnelManagementBll.Statement
{
    public class CPersonnelInsurance
    {
        public object[] EditId = { "", "" };
        private string _PersonnelId;
        public string PersonnelId
        {
            get { return _PersonnelId; }
            set { _PersonnelId = value; }
        }
        private string _Insurance;
        public string Insurance
        {
            get { return _Insurance; }
            set { _Insurance = value; }
        }
        private DateTime _RunDate;
        public DateTime RunDate
        {
            get { return _RunDate; }
            set { _RunDate = value; }
        }
        private string _InsuranceNumber;
        public string InsuranceNumber
        {
            get { return _InsuranceNumber; }
            set { _InsuranceNumber = value; }
        }
        private string _Numbers;
        public string Numbers
        {
            get { return _Numbers; }
            set { _Numbers = value; }
        }
        private string _InsuranceStatus;
        public string InsuranceStatus
        {
            get { return _InsuranceStatus; }
            set { _InsuranceStatus = value; }
        }
        private String _Calculation;
        public String Calculation
        {
            get { return _Calculation; }
            set { _Calculation = value; }
        }
        private bool _MainInsurance;
        public bool MainInsurance
        {
            get { return _MainInsurance; }
            set { _MainInsurance = value; }
        }
        /// <summary>
        /// Runs two SELECTs in one batch, so Fill creates Tables[0] for titles and Tables[1] for
        /// details. The tables are then related on PersonnelId plus InsuranceId to PersonnelId plus
        /// Insurance. After reporting a SqlException it returns null.
        /// </summary>
        public DataSet Fetch(String MainKey)
        {
            string selectQurey;

            // Both branches alias the status column to InsuranceStatus, so callers see the same
            // column name whichever culture is active.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
                selectQurey = " Select PersonnelId,Insurance,RunDate, InsuranceNumber,Number as Numbers,FarsiInsuranceStatus InsuranceStatus, MainInsurance, Calculation  From dbPersonnel.dbo.vwPersonnelInsuranceDetail "
                            + " Where PersonnelId=@PersonnelId Order by PersonnelId, Insurance, RunDate";
            else
                selectQurey = " Select PersonnelId,Insurance,RunDate, InsuranceNumber,Number as Numbers,InsuranceStatus,MainInsurance, Calculation  From dbPersonnel.dbo.vwPersonnelInsuranceDetail "
                            + " Where PersonnelId=@PersonnelId Order by PersonnelId, Insurance, RunDate";
            DataSet ds;
            try
            {
                ds = new DataSet();
                using (SqlCommand sqlCom = new SqlCommand(" Select * From dbPersonnel.dbo.vwPersonnelInsuranceTitle "
                                     + " Where PersonnelId=@PersonnelId Order by PersonnelId, InsuranceId; " + selectQurey, SqlClient.sqlCon))
                {
                    // A null MainKey is sent as DBNull, which matches no rows, so both tables come
                    // back empty.
                    sqlCom.Parameters.AddWithValue("@PersonnelId", (object)MainKey ?? DBNull.Value);
                    using (SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlCom))
                        dataAdapter.Fill(ds);
                }
                ds.Relations.Add(new DataColumn[2] { ds.Tables[0].Columns["PersonnelId"], ds.Tables[0].Columns["InsuranceId"] },
                                 new DataColumn[2] { ds.Tables[1].Columns["PersonnelId"], ds.Tables[1].Columns["Insurance"] });
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                ds = null;
            }

            return ds;
        }
        /// <summary>
        /// The save runs when the status is "2", or the record is not the main insurance, or it is
        /// main and mainInsurance counts 0. Short-circuit evaluation calls mainInsurance only for a
        /// main record whose status is not "2". Example: MainInsurance true, status "1" and a count
        /// of 1 give ExceptionMessage(4) and false, and the insert procedure never runs.
        /// </summary>
        public bool Insert()
        {
            SqlCommand sqlCom;
            string nameInsurance;
            if (_InsuranceStatus == "2" || _MainInsurance == false || (mainInsurance() == 0 && _MainInsurance == true))
            {
                sqlCom = new SqlCommand("", SqlClient.sqlCon);
                try
                {
                    sqlCom.CommandType = CommandType.StoredProcedure;
                    sqlCom = SqlClient.MakeProcedure(sqlCom, "spPersonnelInsuranceInsert",
                                                     new string[7] { "@PersonnelId", "@RunDate", "@Insurance", "@InsuranceNumber", "@Number", "@Insurancestatus", "@MainInsurance" },
                                                     new object[7] { _PersonnelId, _RunDate, _Insurance, _InsuranceNumber, _Numbers, _InsuranceStatus, _MainInsurance });
                    // Rows returned by the procedure carry the Name and LastName of conflicting
                    // people. Any row makes the method return false after listing them.
                    using (SqlDataReader dataReader = sqlCom.ExecuteReader())
                    {
                    nameInsurance = "";
                    if (dataReader.HasRows)
                    {
                        while (dataReader.Read())
                            nameInsurance = nameInsurance + (string)dataReader["Name"] + " " + (string)dataReader["LastName"] + "\n";
                        dataReader.Close();
                        // The list is wrapped between the msgInsurance and msgInsurance1 resource
                        // texts, with blank lines around it.
                        nameInsurance = rm.GetString("msgInsurance") + "\n\n" + nameInsurance + "\n" + rm.GetString("msgInsurance1");
                        MessageBox.Show(nameInsurance, rm.GetString("msgCaution")
                                      , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    dataReader.Close();
                    return true;
                    }
                }
                catch (SqlException ex)
                {
                    SqlClient.ExceptionMessage(ex.Number, 60);
                    return false;
                }
            }
            else
            {
                SqlClient.ExceptionMessage(4,new byte[]{});
                return false;
            }
        }
        /// <summary>
        /// Runs spPersonnelInsuranceDelete through its own connection string, binding the person
        /// and both EditId criteria, and passes EditId by reference.
        /// </summary>
        public bool Delete()
        {
            return SqlClient.DeleteMethod(PersonnelManagementDatabase.ConnectionString, "spPersonnelInsuranceDelete", new string[3] { "@PersonnelId", "@Criteria1", "@Criteria2" },
                                                                      new Object[3] { _PersonnelId, EditId[0], EditId[1] }, ref EditId);
        }
        /// <summary>
        /// Uses the same check and conflict handling as Insert, but the row to change is matched by
        /// EditId. A SqlException is reported with its own State rather than the fixed 60 that
        /// Insert passes.
        /// </summary>
        public bool Update()
        {
            SqlCommand sqlCom;
            string nameInsurance;
            if (_InsuranceStatus == "2" || _MainInsurance == false || (mainInsurance() == 0 && _MainInsurance == true))
            {
                try
                {
                    sqlCom = new SqlCommand("", SqlClient.sqlCon);
                    sqlCom.CommandType = CommandType.StoredProcedure;
                    sqlCom = SqlClient.MakeProcedure(sqlCom, "spPersonnelInsuranceUpdate",
                                                     new string[9] { "@PersonnelId", "@Insurance", "@RunDate", "@InsuranceNumber", "@Number", "@InsuranceStatus", "@MainInsurance", "@Criteria1", "@Criteria2" },
                                                     new object[9] { _PersonnelId, _Insurance, _RunDate, _InsuranceNumber, _Numbers, _InsuranceStatus, _MainInsurance, EditId[0], EditId[1] });
                    using (SqlDataReader dataReader = sqlCom.ExecuteReader())
                    {
                    nameInsurance = "";
                    if (dataReader.HasRows)
                    {
                        while (dataReader.Read())
                            nameInsurance = nameInsurance + (string)dataReader["Name"] + " " + (string)dataReader["LastName"] + "\n";
                        dataReader.Close();
                        nameInsurance = rm.GetString("msgInsurance") + "\n\n" + nameInsurance + "\n" + rm.GetString("msgInsurance1");
                        MessageBox.Show(nameInsurance, rm.GetString("msgCaution")
                                      , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    dataReader.Close();
                    return true;
                    }
                }
                catch (SqlException ex)
                {
                    SqlClient.ExceptionMessage(ex.Number, ex.State);
                    return false;
                }
            }
            else
            {
                SqlClient.ExceptionMessage(4,new byte[]{});
                return false;
            }
        }
        private int mainInsurance()
        {
            SqlCommand sqlCom;
            SqlParameter sqlPara;
            try
            {
                sqlCom = new SqlCommand("spMainInsurance", SqlClient.sqlCon);
                sqlCom.CommandType = CommandType.StoredProcedure;
                SqlClient.MakeProcedure(sqlCom, "spMainInsurance",
                                        new string[3] { "@PersonnelId", "@Insurance", "@RunDate" },
                                        new object[3] { _PersonnelId, _Insurance, _RunDate});

                // @Count is an InputOutput parameter seeded with 0 so the procedure can both
                // receive and set it. It is placed first in the parameter list.
                sqlPara = new SqlParameter();
                sqlPara.ParameterName = "@Count";
                sqlPara.SqlDbType = SqlDbType.Int;
                sqlPara.Value = 0;
                sqlPara.Direction = ParameterDirection.InputOutput;
                sqlCom.Parameters.Insert(0, sqlPara);

                sqlCom.ExecuteNonQuery();
                // The output value is converted through Int16 and then widened to int.
                return Convert.ToInt16(sqlCom.Parameters["@Count"].Value);
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return 1;
            }
        }
        /// <summary>
        /// Static, so one resource manager serves every instance for the message and caption texts.
        /// </summary>
        private static ResourceManager rm = new ResourceManager("PersonnelManagementBll.Properties.PersonnelManagementBll", Assembly.GetExecutingAssembly());

    }
}
