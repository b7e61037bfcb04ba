using System;
using System.Data.SqlClient;
using BaseTools;

namespace BaseInformationManagementBll.Organization
{
    /// <summary>
    /// One workshop (the insurance unit that lists and files name by its code). The output filter
    /// binds Fetch to a multi-column combo with Id as the value and Description as the text.
    /// </summary>
    public class CWorkshop
    {
        private int _Id;
        private string _Description;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Reads every workshop over the shared connection, which the caller has opened (on any of
        /// the databases, hence the qualified name); null when the query fails.
        /// </summary>
        public CCollection Fetch()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("Select Id, Description From dbGeneralData.dbo.tblWorkshop Order By Id", SqlClient.sqlCon);
                SqlDataReader objDataReader = cmd.ExecuteReader();
                try
                {
                    CCollection lstWorkshop = new CCollection();
                    while (objDataReader.Read())
                    {
                        CWorkshop objWorkshop = new CWorkshop();
                        objWorkshop._Id = Convert.ToInt32(objDataReader["Id"]);
                        objWorkshop._Description = objDataReader["Description"].ToString();
                        lstWorkshop.Add(objWorkshop);
                    }
                    return lstWorkshop;
                }
                finally
                {
                    objDataReader.Close();
                }
            }
            catch (SqlException exp)
            {
                SqlClient.ExceptionMessage(exp.Number, new byte[] { exp.State });
                return null;
            }
        }
    }
}
