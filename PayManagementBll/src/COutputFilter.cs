/*
 * Reads and writes the columns of a filter group through stored procedures. Fetch asks
 * spGroupFilter for the rows of one group and turns each row into a COutputFilter. It picks
 * Persian or plain display names by the current culture's text direction. Insert and Update only
 * load a procedure and its parameters onto the caller's command and return it. The caller then
 * executes it, choosing the connection and transaction.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data;
using System.Resources;
using BaseInformationManagementBll;
using BaseInformationManagementBll.Reports;
namespace PayManagementBll
{
    /// <summary>
    /// Adds a format id, format text and prefix to the filter fields inherited from CReportFilter.
    /// </summary>
    public class COutputFilter : CReportFilter
    {
        private string _FormatId;
        private string _Format;
        private string _Prefix;

        public string FormatId
        {
            get { return _FormatId; }
            set { _FormatId = value; }
        }

        public string Format
        {
            get { return _Format; }
            set { _Format = value; }
        }

        public string Prefix
        {
            get { return _Prefix; }
            set { _Prefix = value; }
        }

        public CCollection Fetch(long Id, byte FilterGroup)
        {
            SqlCommand sqlcom = new SqlCommand("spGroupFilter", BaseTools.SqlClient.sqlCon);
            sqlcom.CommandType = CommandType.StoredProcedure;
            sqlcom.Parameters.Add("@Id", SqlDbType.Int).Value = Id;
            sqlcom.Parameters.Add("@FilterGroup", SqlDbType.Int).Value = FilterGroup;
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                sqlcom.Parameters.Add("@Farsi", SqlDbType.TinyInt).Value = 1;
            else
                sqlcom.Parameters.Add("@Farsi", SqlDbType.TinyInt).Value = 0;

            // Runs on the shared connection, which must already be open. The reader is closed
            // before the list is returned.
            SqlDataReader sqlDataReader = sqlcom.ExecuteReader();
            CCollection ccGroupFilter = new CCollection();
            while (sqlDataReader.Read())
            {

                COutputFilter cGroupFilter = new COutputFilter();
                cGroupFilter.Id = sqlDataReader["Id"].ToString();
                cGroupFilter.Start = sqlDataReader["Start"].ToString();
                // Only MainField and Select are trimmed; the other text columns are kept as read.
                cGroupFilter.MainField = sqlDataReader["MainField"].ToString().Trim();
                cGroupFilter.FieldId = sqlDataReader["FieldId"].ToString();
                cGroupFilter.OperatorId = sqlDataReader["OperatorId"].ToString();
                cGroupFilter.SortId = sqlDataReader["SortId"].ToString();
                // MainOperator always takes the Operator column, so it does not change with
                // culture, while Operator below holds the culture-dependent text.
                cGroupFilter.MainOperator = sqlDataReader["Operator"].ToString();
                if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    cGroupFilter.Operator = sqlDataReader["FarsiOperator"].ToString();
                    cGroupFilter.Sort = sqlDataReader["FarsiSort"].ToString();
                    cGroupFilter.Field = sqlDataReader["FarsiField"].ToString();
                }
                else
                {
                    cGroupFilter.Operator = sqlDataReader["Operator"].ToString();
                    cGroupFilter.Sort = sqlDataReader["Sort"].ToString();
                    cGroupFilter.Field = sqlDataReader["Field"].ToString();
                }
                cGroupFilter.ConditionId = sqlDataReader["ConditionId"].ToString();
                cGroupFilter.Condition = sqlDataReader["Condition"].ToString();
                // FilterValueId and FilterValue are assigned without ToString conversion.
                cGroupFilter.FilterValueId = sqlDataReader["FilterValueId"];
                cGroupFilter.FilterValue = sqlDataReader["FilterValue"];
                cGroupFilter.FormatId = sqlDataReader["FormatId"].ToString();
                cGroupFilter.Format = sqlDataReader["Format"].ToString();
                cGroupFilter.End = sqlDataReader["End"].ToString();
                // Column, Show, Group and Sum go through Convert, so a database NULL in any of
                // them raises an exception and stops the read.
                cGroupFilter.Column = Convert.ToInt16(sqlDataReader["Column"]);
                cGroupFilter.Show = Convert.ToBoolean(sqlDataReader["Show"]);
                cGroupFilter.Group = Convert.ToBoolean(sqlDataReader["Group"]);
                cGroupFilter.FieldType = Convert.ToString(sqlDataReader["FieldType"]);
                cGroupFilter.Select = Convert.ToString(sqlDataReader["selectString"]).Trim();
                cGroupFilter.Sum = Convert.ToBoolean(sqlDataReader["Sum"]);
                cGroupFilter.Size = Convert.ToString(sqlDataReader["Size"]);
                cGroupFilter.Font = Convert.ToString(sqlDataReader["Font"]);

                cGroupFilter.Size = Convert.ToString(sqlDataReader["Size"]);
                cGroupFilter.Prefix = Convert.ToString(sqlDataReader["Prefix"]);
                cGroupFilter.HasFarsiField = Convert.ToString(sqlDataReader["HasFarsiField"]);

                ccGroupFilter.Add(cGroupFilter);
            }


            sqlDataReader.Close();
            return ccGroupFilter;
        }

        public SqlCommand Insert(SqlCommand sqlCom, int subId, long Id, short FilterGroup)
        {

            // Names and values are listed in matching positions, 18 of each, and must stay
            // aligned. @Field receives FieldId, not the display text. Condition, _Format, Operator
            // and Sort go through setValue with null as the second argument, and Column with 0.
            sqlCom = BaseTools.SqlClient.MakeProcedure(sqlCom, "spGroupFilterInsert", new string[]{"@Id","@SubId","@Start","FilterGroup",
                                                                                "@Field","@Condition","@Value","@Format","@End","@Operator","@Column","@Show","@Group","@Sort","@Sum","@Size","@Font","@Prefix"}
                                                                                                                                                                                                                , new object[]{Id,subId,Start,FilterGroup,
                FieldId,BaseTools.Methods.setValue(Condition,null),FilterValue,BaseTools.Methods.setValue(_Format,null),End,BaseTools.Methods.setValue(Operator,null),
                BaseTools.Methods.setValue(Column,0),Show,Group,BaseTools.Methods.setValue(Sort,null),Sum,Size,Font,_Prefix});
            return sqlCom;
        }

        public SqlCommand Update(SqlCommand sqlCom, string EditId)
        {
            // Calls the procedure by its full dbGeneralData.dbo name, and EditId selects the row.
            // It pairs 16 names with 16 values; unlike Insert, only Condition, Format and Operator
            // go through setValue, while Column and Sort are passed as they are.
            sqlCom = BaseTools.SqlClient.MakeProcedure(sqlCom, "dbGeneralData.dbo.spGroupFilterUpdate", new string[]{"@Start","@Field","@Condition","@Value","@Format","@End","@Operator"
                                                                        ,"@Column","@Show","@Group","@Sort","@Sum","@Size","@Font","@Prefix","Criteria"}                                                                             
                                                                        ,new object[]{Start,FieldId,BaseTools.Methods.setValue(Condition,null),
                FilterValue,BaseTools.Methods.setValue(Format,null),End,BaseTools.Methods.setValue(Operator,null),
                Column,Show,Group,Sort,Sum,Size,Font,_Prefix,EditId});
            return sqlCom;
        }
    }
}
