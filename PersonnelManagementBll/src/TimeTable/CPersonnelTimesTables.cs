/*
 * Loads and saves a person's time-table entries, grouped into runs identified by personnel id and
 * run date. CPersonnelTimesTables is the run header: its Fetch lists a person's distinct runs, and
 * Insert, Update and Delete write the entries in its CPersonnelTimes collection through stored
 * procedures. CPersonnelTimes holds one entry (adjust date, pay item, time), and its Fetch loads
 * the entries of a single run. Insert and Update take PersonnelId and RunDate from the header for
 * every entry they write. Before Update or Delete is called, EditId must hold the personnel id and
 * the criteria that select the rows to remove.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using BaseTools;
using BaseInformationManagementBll;
using System.Data.SqlClient;
using System.Data;


namespace PersonnelManagementBll.TimeTable
{
    public class CPersonnelTimesTables
    {
        #region "Class"

        #region General variables
        private string _PersonnelId;
        private DateTime _RunDate;
        /// <summary>
        /// Entries that Insert and Update write. The constructor creates it empty, and Fetch never
        /// fills it.
        /// </summary>
        private CCollection _cPersonnelTimes;
        private string _Calculation;
        #endregion

        #region Get and Set

        public string PersonnelId
        {
            get { return _PersonnelId; }
            set { _PersonnelId = value; }
        }
        public DateTime RunDate
        {
            get { return _RunDate; }
            set { _RunDate = value; }
        }

        public CCollection cPersonnelTimes
        {
            get { return _cPersonnelTimes; }
            set { _cPersonnelTimes = value; }
        }

        public string Calculation
        {
            get { return _Calculation; }
            set { _Calculation = value; }
        }
        #endregion

        #region Edit Keys

        //Edit keys
        public object[] EditId = new object[2] { "", "" };
        #endregion

        #region Culture info

        /// <summary>
        /// Supplies the localized text that is appended to the message shown for a pay item that
        /// does not exist.
        /// </summary>
        ResourceManager rm = new ResourceManager("PersonnelManagementBll.Properties.PersonnelManagementBll", Assembly.GetExecutingAssembly());

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public CPersonnelTimesTables()
        {
            // Creating the collection here keeps it non-null, so Insert on a fresh object just
            // runs its loop zero times.
            _cPersonnelTimes = new CCollection();
        }

        #endregion

        #region Methods

        #region Fetch
        /// <summary>
        /// Method to gets all PersonnelTimesDetail records.
        /// </summary>
        /// <returns>CPersonnelTimesDetail Collecion</returns>
        public CCollection Fetch(string MainKey)
        {
            try
            {
                // Grouping collapses the detail rows into one row per run, and the runs come back
                // newest first.
                SqlCommand cmd = new SqlCommand(" Select PersonnelId,RunDate,Calculation "
                + " From   tblPersonnelTimeTable "
                + " Where  PersonnelId=@PersonnelId"
                + " Group  by PersonnelId,RunDate,Calculation Order by RunDate Desc", SqlClient.sqlCon);
                // A null key is sent as DBNull, and under default ANSI null handling
                // PersonnelId=NULL matches no rows, so the list comes back empty.
                cmd.Parameters.AddWithValue("@PersonnelId", (object)MainKey ?? DBNull.Value);

                SqlDataReader dr = cmd.ExecuteReader();
                //Return Variable
                CCollection List = new CCollection();
                while (dr.Read())
                {
                    // Each run becomes a header object whose entry collection stays empty;
                    // CPersonnelTimes.Fetch loads those entries separately.
                    CPersonnelTimesTables ct = new CPersonnelTimesTables();

                    //person
                    ct._PersonnelId = dr["PersonnelId"].ToString();
                    ct._RunDate = Convert.ToDateTime(dr["RunDate"]);
                    ct._Calculation = dr["Calculation"].ToString();
                    //Add object to collection(DataObjects)
                    List.Add(ct);
                }
                dr.Close();

                return List;
            }
            catch (SqlException e)
            {
                SqlClient.ExceptionMessage(e.Number, new byte[1] { e.State });
                // Returns null on a SQL error, which callers must tell apart from an empty list
                // for a person with no runs.
                return null;
            }
        }
        #endregion

        #region Insert
        /// <summary>
        /// Method to Insert PersonnelTimesDetail
        /// </summary>
        /// <returns></returns>
        public bool Insert()
        {
            SqlCommand myCommand = new SqlCommand("", SqlClient.sqlCon);
            SqlCommand myCommand1 = new SqlCommand("", SqlClient.sqlCon);
            SqlDataReader dr;
            bool insert = false;

            try
            {
                myCommand.CommandType = CommandType.StoredProcedure;

                // A single transaction covers every entry in the loop, so all rows are committed
                // together or not at all.
                SqlTransaction myTransaction = SqlClient.sqlCon.BeginTransaction();
                myCommand.Transaction = myTransaction;
                myCommand1.Transaction = myTransaction;

                for (int i = 0; i < _cPersonnelTimes.Count; i++)
                {
                    myCommand1.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@Id";
                    myCommand1.Parameters.Clear();
                    // Each entry's pay item is checked against the general pay item table before
                    // it is written.
                    myCommand1.Parameters.AddWithValue("@Id", (object)((CPersonnelTimes)_cPersonnelTimes[i]).PayItem ?? DBNull.Value);
                    dr = myCommand1.ExecuteReader();
                    if (dr.HasRows)
                    {
                        // The reader is closed before the insert runs, because a connection
                        // without multiple active result sets allows only one open reader.
                        dr.Close();
                        myCommand = SqlClient.MakeProcedure(myCommand,
                                         "spPersonnelTimeTableInsert",
                                          new string[] { "@PersonnelId",
                                                         "@RunDate",
                                                         "@AdjustDate",
                                                         "@PayItem",
                                                         "@Time",
                                                        },
                                           new object[] { _PersonnelId,
                                                          _RunDate,
                                                          ((CPersonnelTimes)_cPersonnelTimes[i]).AdjustDate,
                                                          ((CPersonnelTimes)_cPersonnelTimes[i]).PayItem,
                                                          ((CPersonnelTimes)_cPersonnelTimes[i]).Time
                                                         });
                        myCommand.ExecuteNonQuery();

                        // The flag becomes true once any entry has been written, so one valid
                        // entry among several is enough for success.
                        insert = true;
                    }
                    else
                    {
                        // An unknown pay item is not an error: the entry is skipped with a
                        // message, and the loop and the transaction carry on.
                        MessageBox.Show(((CPersonnelTimes)_cPersonnelTimes[i]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                        dr.Close();
                    }

                }


                myTransaction.Commit();
                // For example, with three entries of which one has an unknown pay item, two rows
                // are committed, one message is shown, and the result is true. With no valid
                // entries, nothing is written and the result is false.
                return insert;
            }
            catch (SqlException e)
            {
                // Insert rolls back here. A failure part-way through the loop undoes every
                // entry already inserted in this run, so nothing is half saved.
                myCommand.Transaction.Rollback();
                
                SqlClient.ExceptionMessage(e.Number, new byte[1] { 60 });
                return false;
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// Method to Update PersonnelTimesDetail
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            SqlCommand myCommand = new SqlCommand("", SqlClient.sqlCon);
            SqlCommand myCommand1 = new SqlCommand("", SqlClient.sqlCon);
            SqlDataReader dr;
            bool insert = false;

            try
            {
                myCommand.CommandType = CommandType.StoredProcedure;

                SqlTransaction myTransaction = SqlClient.sqlCon.BeginTransaction();
                myCommand.Transaction = myTransaction;
                myCommand1.Transaction = myTransaction;

                // Existing rows chosen by EditId are deleted first, inside the same transaction,
                // so the new entries replace them instead of adding to them.
                myCommand = SqlClient.MakeProcedure(myCommand, "spPersonnelTimeTableDelete",
                    new string[] { "@PersonnelId", "@Criteria" },
                    new object[] { EditId[0], EditId[1] });
                myCommand.ExecuteNonQuery();

                for (int i = 0; i < _cPersonnelTimes.Count; i++)
                {
                    myCommand1.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@Id";
                    myCommand1.Parameters.Clear();
                    myCommand1.Parameters.AddWithValue("@Id", (object)((CPersonnelTimes)_cPersonnelTimes[i]).PayItem ?? DBNull.Value);
                    dr = myCommand1.ExecuteReader();
                    if (dr.HasRows)
                    {
                        dr.Close();
                        
                        myCommand = SqlClient.MakeProcedure(myCommand, 
                                    "spPersonnelTimeTableInsert", 
                                     new string[] { "@PersonnelId",
                                                    "@RunDate",
                                                    "@AdjustDate",
                                                    "@PayItem",
                                                    "@Time",
                                                    }, 
                                      new object[] { _PersonnelId,
                                                   _RunDate,
                                                    ((CPersonnelTimes)_cPersonnelTimes[i]).AdjustDate,
                                                    ((CPersonnelTimes)_cPersonnelTimes[i]).PayItem,
                                                    ((CPersonnelTimes)_cPersonnelTimes[i]).Time, 
                                                      }
                                               );
                        myCommand.ExecuteNonQuery();

                        insert = true;
                    }
                    else
                    {
                        MessageBox.Show(((CPersonnelTimes)_cPersonnelTimes[i]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                        dr.Close();
                    }

                }

                // The delete is committed even when no entry passes the pay item check. In that
                // case the old rows are removed and none replace them, and the method returns
                // false.
                myTransaction.Commit();
                return insert;
            }
            catch (SqlException e)
            {
                // Rollback runs only when a transaction was attached to the command.
                if (myCommand1.Transaction != null)
                    myCommand1.Transaction.Rollback();
                SqlClient.ExceptionMessage(e.Number, new byte[1] { 010 });
                return false;
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Method to Delete PersonnelTimesDetail
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            // Delete uses its own connection string instead of the shared sqlCon connection, and
            // it takes part in no transaction opened by Insert or Update.
            string _connectionString = PersonnelManagementDatabase.ConnectionString;

            //Delete.
            Boolean bol = SqlClient.DeleteMethod(_connectionString, "spPersonnelTimeTableDelete",
                                         new string[] { "@PersonnelId",
                                                        "@Criteria"},
                                          new object[] { EditId[0], EditId[1]}, ref EditId);
            return bol;
        }
        #endregion

        #endregion
    }


    public class CPersonnelTimes
    {
        #region "Class"

        #region General variables
        DateTime _AdjustDate;
        private string _PayItem;
        private string _PayItemDesc;
        string _Time;
        #endregion

        #region Get and Set
        public DateTime AdjustDate
        {
            get { return _AdjustDate; }
            set { _AdjustDate = value; }
        }
        public string PayItem
        {
            get { return _PayItem; }
            set { _PayItem = value; }
        }
        public string PayItemDesc
        {
            get { return _PayItemDesc; }
            set { _PayItemDesc = value; }
        }
        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
        #endregion
        #endregion

        #region Methods

        #region Fetch
        /// <summary>
        /// Method to gets all PersonnelTimesDetail records.
        /// </summary>
        /// <returns>CPersonnelTimesDetail Collecion</returns>
        public CCollection Fetch(string MainKey,DateTime runDate)
        {
            try
            {
                // The run date goes into the SQL text as a year/month/day literal without zero
                // padding, and its time of day is dropped, so every entry of that calendar day
                // matches.
                SqlCommand cmd = new SqlCommand(" Select *"
                + " From tblPersonnelTimeTable "
                + " Where PersonnelId=@PersonnelId"
                + " And   RunDate='" + runDate.Year + "/" + runDate.Month + "/" + runDate.Day + "'"
                , SqlClient.sqlCon);
                cmd.Parameters.AddWithValue("@PersonnelId", (object)MainKey ?? DBNull.Value);

                SqlDataReader dr = cmd.ExecuteReader();
                //Return Variable
                CCollection List = new CCollection();
                while (dr.Read())
                {
                    CPersonnelTimes pt = new CPersonnelTimes();


                    // PayItemDesc is not loaded here, so it stays null for fetched entries. Insert
                    // and Update only use it to build the missing pay item message.
                    pt._AdjustDate = Convert.ToDateTime(dr["AdjustDate"]);
                    pt._PayItem = dr["PayItem"].ToString();
                    pt._Time = dr["Time"].ToString();

                    //Add object to collection(DataObjects)
                    List.Add(pt);
                }
                dr.Close();

                return List;
            }
            catch (SqlException e)
            {
                SqlClient.ExceptionMessage(e.Number, new byte[1] { e.State });
                // As in the header's Fetch, a SQL error gives null instead of an empty collection.
                return null;
            }
        }
        #endregion

        #endregion
    }
}
