using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using BaseTools;

namespace BaseInformationManagementBll
{
    /// <summary>
    /// One filter row of a group (tblGroupFilter): Start brackets, the field (FieldId, of the
    /// filter group's tblFilterFields), the comparison (Condition: its dbGeneralData.tblCondition
    /// Id when set by a screen, its text after Fetch), the value, End brackets and the And/Or
    /// (Operator) that joins the next row. The screens copy these from the rows of BaseTools.Filter
    /// and put the fetched rows back into it, in its column order.
    /// </summary>
    public class CGroupFilter
    {
        /// <summary>The filter group whose fields a screen's filter offers (tblFilterFields.FilterGroup).</summary>
        public enum Fields
        {
            TimeTablePerson = 1
        }

        /// <summary>The filter group a screen's filter rows are stored under.</summary>
        public enum Identifier
        {
            PersonnelTimeTableSetting = 1
        }

        private string _Start;
        private string _FieldId;
        private string _Field;
        private string _MainField;
        private string _ConditionId;
        private string _Condition;
        private object _FilterValueId;
        private object _FilterValue;
        private string _End;
        private string _OperatorId;
        private string _Operator;
        private string _FieldType;
        private string _Select;
        private string _HasFarsiField;

        public string Start
        {
            get { return _Start; }
            set { _Start = value; }
        }

        public string FieldId
        {
            get { return _FieldId; }
            set { _FieldId = value; }
        }

        /// <summary>The field's name as the screens show it (Farsi under a right-to-left culture).</summary>
        public string Field
        {
            get { return _Field; }
            set { _Field = value; }
        }

        /// <summary>The field's column in the view that the group selects from.</summary>
        public string MainField
        {
            get { return _MainField; }
            set { _MainField = value; }
        }

        public string ConditionId
        {
            get { return _ConditionId; }
            set { _ConditionId = value; }
        }

        public string Condition
        {
            get { return _Condition; }
            set { _Condition = value; }
        }

        /// <summary>The stored value: a lookup's Id, a text or a date.</summary>
        public object FilterValueId
        {
            get { return _FilterValueId; }
            set { _FilterValueId = value; }
        }

        /// <summary>The value to store (set by the screens), or its shown text (after Fetch).</summary>
        public object FilterValue
        {
            get { return _FilterValue; }
            set { _FilterValue = value; }
        }

        public string End
        {
            get { return _End; }
            set { _End = value; }
        }

        public string OperatorId
        {
            get { return _OperatorId; }
            set { _OperatorId = value; }
        }

        public string Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }

        public string FieldType
        {
            get { return _FieldType; }
            set { _FieldType = value; }
        }

        /// <summary>The lookup table of the field (tblFilterFields.TableName).</summary>
        public string Select
        {
            get { return _Select; }
            set { _Select = value; }
        }

        /// <summary>"True" when the lookup table has a FarsiDescription column.</summary>
        public string HasFarsiField
        {
            get { return _HasFarsiField; }
            set { _HasFarsiField = value; }
        }

        /// <summary>
        /// The rows of group Id stored under FilterGroup, in order (spGroupFilter), over the shared
        /// connection, which the caller has opened; each row is of this object's class. Null when
        /// the query fails.
        /// </summary>
        public CCollection Fetch(long Id, byte FilterGroup)
        {
            try
            {
                SqlCommand sqlCom = new SqlCommand("spGroupFilter", SqlClient.sqlCon);
                sqlCom.CommandType = CommandType.StoredProcedure;
                sqlCom.Parameters.AddWithValue("@Id", Id);
                sqlCom.Parameters.AddWithValue("@FilterGroup", FilterGroup);
                sqlCom.Parameters.AddWithValue("@Farsi", Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft ? 1 : 0);
                SqlDataReader dataReader = sqlCom.ExecuteReader();
                try
                {
                    CCollection ccFilter = new CCollection();
                    while (dataReader.Read())
                    {
                        CGroupFilter cFilter = (CGroupFilter)Activator.CreateInstance(GetType());
                        cFilter.Read(dataReader);
                        ccFilter.Add(cFilter);
                    }
                    return ccFilter;
                }
                finally
                {
                    dataReader.Close();
                }
            }
            catch (SqlException exp)
            {
                SqlClient.ExceptionMessage(exp.Number, new byte[] { exp.State });
                return null;
            }
        }

        /// <summary>Takes one row of spGroupFilter; names in the culture's language.</summary>
        protected virtual void Read(SqlDataReader dataReader)
        {
            bool farsi = Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft;
            _Start = dataReader["Start"].ToString();
            _FieldId = dataReader["FieldId"].ToString();
            _Field = dataReader[farsi ? "FarsiField" : "Field"].ToString();
            _MainField = dataReader["MainField"].ToString().Trim();
            _ConditionId = dataReader["ConditionId"].ToString();
            _Condition = dataReader["Condition"].ToString();
            _FilterValueId = dataReader["FilterValueId"];
            _FilterValue = dataReader["FilterValue"];
            _End = dataReader["End"].ToString();
            _OperatorId = dataReader["OperatorId"].ToString();
            _Operator = dataReader[farsi ? "FarsiOperator" : "Operator"].ToString();
            _FieldType = dataReader["FieldType"].ToString();
            _Select = dataReader["selectString"].ToString().Trim();
            _HasFarsiField = Convert.ToBoolean(dataReader["HasFarsiField"]).ToString();
        }

        /// <summary>
        /// Builds the insert of this row as row SubId of group Id on the caller's command; the
        /// caller runs it. A screen sets Condition, FilterValue and Operator to the ids and the
        /// value of its filter grid; an empty Condition or Operator is stored as none.
        /// </summary>
        public virtual SqlCommand Insert(SqlCommand sqlCom, int SubId, long Id, byte FilterGroup)
        {
            return SqlClient.MakeProcedure(sqlCom, "spGroupFilterInsert",
                new string[] { "@Id", "@SubId", "@Start", "@FilterGroup", "@Field", "@Condition", "@Value", "@Format", "@End",
                               "@Operator", "@Column", "@Show", "@Group", "@Sort", "@Sum", "@Size", "@Font", "@Prefix" },
                new object[] { Id, SubId, _Start, FilterGroup, _FieldId, Methods.setValue(_Condition, null), _FilterValue, null, _End,
                               Methods.setValue(_Operator, null), 0, false, false, null, false, null, null, null });
        }

        /// <summary>Builds the removal of every filter row of group Criteria on the caller's command.</summary>
        public SqlCommand Delete(SqlCommand sqlCom, string Criteria)
        {
            return SqlClient.MakeProcedure(sqlCom, "spGroupFilterDelete", new string[] { "@Criteria" }, new object[] { Criteria });
        }

        /// <summary>
        /// The WHERE clause (" Where ...", or "" when no row has a condition) that fetched rows put
        /// over the view their fields belong to: each row's field, comparison and value between its
        /// brackets, joined to the next by its And/Or (BaseTools.Filter.CreateWhere).
        /// </summary>
        public static string CreateWhere(CCollection ccFilter)
        {
            List<object[]> rows = new List<object[]>();
            foreach (CGroupFilter cFilter in ccFilter)
                rows.Add(new object[] { cFilter._Start, cFilter._MainField, cFilter._Condition, cFilter._FilterValueId,
                                        cFilter._FieldType, cFilter._End, cFilter._OperatorId });
            return Filter.CreateWhere(rows);
        }
    }
}
