/*
 * Maps a group statement title between its database row and object properties, and builds the
 * commands that write it. Fetch reads the vwGroupStatementTitle view for one id. Insert, Update,
 * Delete and GroupInsert only load a procedure name and parameters onto a command the caller
 * supplies and return it. Execution and the transaction are left to the caller, as CGroupStatement
 * does. Most values pass through Methods.setValue before binding.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using BaseTools;
using PersonnelManagementBll.Statement;

namespace PersonnelManagementBll.GroupStatement
{
    public class CGroupStatementTitle : CStatementTitle
    {
        /// <summary>
        /// Returns a new object filled from the row for Id. When no row matches, every property
        /// keeps its default; when several match, the last row read wins.
        /// </summary>
        public CGroupStatementTitle Fetch(long Id)
        {
            // Id is a long, so only a numeric literal is embedded in the query text.
            String selectQurey = " Select *  From   dbPersonnel.dbo.vwGroupStatementTitle  Where  Id=" + Id;

            SqlCommand sqlCom = new SqlCommand(selectQurey, SqlClient.sqlCon);
            SqlDataReader dataReader = sqlCom.ExecuteReader();
            CGroupStatementTitle cStatementTitle = new CGroupStatementTitle();

            while (dataReader.Read())
            {
                cStatementTitle.Statement = dataReader["Statement"].ToString();
                cStatementTitle.Employment = dataReader["Employment"].ToString();
                cStatementTitle.Contract = dataReader["Contract"].ToString();
                // Date columns are assigned only when not null, so a null column leaves the
                // property at its default.
                if (!(dataReader["EmploymentDate"] is DBNull))
                    cStatementTitle.EmploymentDate = Convert.ToDateTime(dataReader["EmploymentDate"]);
                if (!(dataReader["ContractEndDate"] is DBNull))
                    cStatementTitle.ContractEndDate = Convert.ToDateTime(dataReader["ContractEndDate"]);
                cStatementTitle.Company = dataReader["Company"].ToString();
                cStatementTitle.Workshop = dataReader["Workshop"].ToString();
                cStatementTitle.Department = dataReader["Department"].ToString();
                cStatementTitle.Position = dataReader["Position"].ToString();
                cStatementTitle.JobCategory = dataReader["JobCategory"].ToString();
                cStatementTitle.Job = dataReader["Job"].ToString();
                cStatementTitle.Group = dataReader["Group"].ToString();
                cStatementTitle.Base = dataReader["Base"].ToString();
                cStatementTitle.ServiceYears = dataReader["ServiceYears"].ToString();
                cStatementTitle.TaxExemption = dataReader["TaxExemption"].ToString();
                cStatementTitle.CostCenter = dataReader["CostCenter"].ToString();
                cStatementTitle.Project = dataReader["Project"].ToString();
                // Under a right-to-left culture, pay place and personnel status come from the
                // Farsi-prefixed columns. The other text fields have no such variant.
                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
                {
                    cStatementTitle.PayPlace = dataReader["FarsiPayPlace"].ToString();
                    cStatementTitle.PersonnelStatus = dataReader["FarsiPersonnelStatus"].ToString();
                }
                else
                {
                    cStatementTitle.PayPlace = dataReader["PayPlace"].ToString();
                    cStatementTitle.PersonnelStatus = dataReader["PersonnelStatus"].ToString();
                }
                cStatementTitle.Bank = dataReader["Bank"].ToString();
                cStatementTitle.BankBranch = dataReader["BankBranch"].ToString();
                cStatementTitle.BankAccount = dataReader["BankAccount"].ToString();
                if (!(dataReader["RunDate"] is DBNull))
                    cStatementTitle.RunDate = Convert.ToDateTime(dataReader["RunDate"]);
                if (!(dataReader["AdjustDate"] is DBNull))
                    cStatementTitle.AdjustDate = Convert.ToDateTime(dataReader["AdjustDate"]);
            }
            // Closed before returning, because the shared connection serves one reader at a time.
            dataReader.Close();
            return cStatementTitle;
        }
        /// <summary>
        /// Binds the title under the supplied Id for spGroupStatementTitleInsert. Parameters.Clear
        /// comes first because CGroupStatement reuses one command object for every step of its
        /// transaction.
        /// </summary>
        public SqlCommand Insert(SqlCommand sqlCom, long Id, byte filterGroup)
        {
            sqlCom.CommandText = "spGroupStatementTitleInsert";
            sqlCom.Parameters.Clear();
            SqlParameter sqlPara = new SqlParameter();
            // @Id is built explicitly as a BigInt input to match the long Id argument.
            sqlPara.ParameterName = "@Id";
            sqlPara.SqlDbType = SqlDbType.BigInt;
            sqlPara.Value = Id;
            sqlCom.Parameters.Add(sqlPara);
            sqlCom.Parameters.Add("@Statement", SqlDbType.Int).Value = Methods.setValue(Statement, null);
            sqlCom.Parameters.Add("@Employment", SqlDbType.Int).Value = Methods.setValue(Employment, null);
            sqlCom.Parameters.Add("@Contract", SqlDbType.Int).Value = Methods.setValue(Contract, null);
            sqlCom.Parameters.Add("@EmploymentDate", SqlDbType.DateTime).Value = Methods.setValue(EmploymentDate, null);
            sqlCom.Parameters.Add("@ContractEndDate", SqlDbType.DateTime).Value = Methods.setValue(ContractEndDate, null);
            sqlCom.Parameters.Add("@Workshop", SqlDbType.Int).Value = Methods.setValue(Workshop, null);
            sqlCom.Parameters.Add("@Department", SqlDbType.Int).Value = Methods.setValue(Department, null);
            sqlCom.Parameters.Add("@Position", SqlDbType.Int).Value = Methods.setValue(Position, null);
            sqlCom.Parameters.Add("@JobCategory", SqlDbType.Int).Value = Methods.setValue(JobCategory, null);
            sqlCom.Parameters.Add("@Job", SqlDbType.Int).Value = Methods.setValue(Job, null);
            // Group, Base and ServiceYears are bound directly, without Methods.setValue, unlike
            // the fields around them.
            sqlCom.Parameters.Add("@Group", SqlDbType.Int).Value = Group;
            sqlCom.Parameters.Add("@Base", SqlDbType.Int).Value = Base;
            sqlCom.Parameters.Add("@ServiceYears", SqlDbType.Int).Value = ServiceYears;
            sqlCom.Parameters.Add("@TaxExemption", SqlDbType.Int).Value = Methods.setValue(TaxExemption, null);
            sqlCom.Parameters.Add("@CostCenter", SqlDbType.Int).Value = Methods.setValue(CostCenter, null);
            sqlCom.Parameters.Add("@Project", SqlDbType.Int).Value = Methods.setValue(Project, null);
            sqlCom.Parameters.Add("@PayPlace", SqlDbType.Int).Value = Methods.setValue(PayPlace, null);
            sqlCom.Parameters.Add("@BankBranch", SqlDbType.Int).Value = Methods.setValue(BankBranch, null);
            sqlCom.Parameters.Add("@BankAccount", SqlDbType.Int).Value = Methods.setValue(BankAccount, null);
            // PersonnelStatus is the one value given 1 rather than null as the second setValue
            // argument, as GroupInsert also does.
            sqlCom.Parameters.Add("@PersonnelStatus", SqlDbType.Int).Value = Methods.setValue(PersonnelStatus , 1);
            sqlCom.Parameters.Add("@RunDate", SqlDbType.DateTime).Value = Methods.setValue(RunDate, null);
            sqlCom.Parameters.Add("@AdjustDate", SqlDbType.DateTime).Value = Methods.setValue(AdjustDate, null);
            return sqlCom;
        }
        public SqlCommand Update(SqlCommand sqlCom, string EditId, byte filterGroup)
        {
            return SqlClient.MakeProcedure(sqlCom, "dbPersonnel.dbo.spGroupStatementTitleUpdate",
                                          new string[23] { "@Statement", "@Employment", "@Contract", "@EmploymentDate", "@ContractEndDate", "@Workshop", "@Department", "@Position",
                          "@JobCategory", "@Job", "@Group", "@Base", "@ServiceYears", "TaxExemption", "@CostCenter", "@Project", "@PayPlace", "@BankBranch", "@BankAccount", "PersonnelStatus", "@RunDate", "@AdjustDate", "@Criteria" }
                                        , new object[23] { Methods.setValue(Statement, null), Methods.setValue(Employment, null), Methods.setValue(Contract, null), Methods.setValue(EmploymentDate, null), Methods.setValue(ContractEndDate, null),
                          Methods.setValue(Workshop, null), Methods.setValue(Department, null), Methods.setValue(Position, null), Methods.setValue(JobCategory, null), Methods.setValue(Job, null), Group, Base, ServiceYears, Methods.setValue(TaxExemption, null), Methods.setValue(CostCenter, null), 
                          Methods.setValue(Project, null), Methods.setValue(PayPlace, null), Methods.setValue(BankBranch, null), Methods.setValue(BankAccount, null), Methods.setValue(PersonnelStatus, null), Methods.setValue(RunDate, null), Methods.setValue(AdjustDate, null), EditId });
        }
        /// <summary>
        /// Builds the generic spDelete call, naming tblGroupStatementTitle as the table and EditId
        /// as the criteria.
        /// </summary>
        public SqlCommand Delete(SqlCommand sqlCom, string EditId)
        {
            return SqlClient.MakeProcedure(sqlCom, "spDelete", new string[2] { "@tableName", "@Criteria" }, new object[2] { "tblGroupStatementTitle", EditId });
        }
        /// <summary>
        /// Builds spGroupPersonnelStatementInsert from 27 positional name and value pairs.
        /// FilterGroup and Id come first, then the statement number, issue date and description,
        /// then the same title fields as Insert. CGroupStatement calls it with filter group 1 after
        /// the filters are written.
        /// </summary>
        public SqlCommand GroupInsert(SqlCommand sqlCom, int Id, short FilterGroup)
        {
            return SqlClient.MakeProcedure(sqlCom, "spGroupPersonnelStatementInsert", new string[27] {"@FilterGroup", "@Id", "@StatementNumber", "@IssueDate", "@StatementDescription", "@Statement", "@Employment",
                "@Contract", "@EmploymentDate", "@ContractEndDate", "@Workshop", "@Department", "@Position", "@JobCategory", "@Job", "@Group", "@Base", "@ServiceYears",
                "@TaxExemption", "@CostCenter", "@Project", "@PayPlace", "@BankBranch", "@BankAccount", "@PersonnelStatus", "@RunDate", "@AdjustDate" }, 
                new object[27] { FilterGroup, Id, StatementNumber, Methods.setValue(IssueDate, null), StatementDescription, Statement, Methods.setValue(Employment, null),
                Methods.setValue(Contract, null), Methods.setValue(EmploymentDate, null), Methods.setValue(ContractEndDate, null), Methods.setValue(Workshop, null), 
                Methods.setValue(Department, null), Methods.setValue(Position, null), Methods.setValue(JobCategory, null), Methods.setValue(Job, null), Group, Base, ServiceYears, 
                Methods.setValue(TaxExemption, null), Methods.setValue(CostCenter, null), Methods.setValue(Project, null), Methods.setValue(PayPlace, null), Methods.setValue(BankBranch, null),
                Methods.setValue(BankAccount, null), Methods.setValue(PersonnelStatus, 1), Methods.setValue(RunDate, null), Methods.setValue(AdjustDate, null) }); 
        }
    }
}
