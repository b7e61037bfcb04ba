using System;
using System.Data.SqlClient;
using System.Threading;
using BaseTools;

namespace BaseInformationManagementBll.Reports
{
    /// <summary>
    /// One row of a report definition: a group filter row (its condition may be empty) that also
    /// says how the field appears in the report: shown (Show) in column Column, grouped (Group),
    /// sorted (Sort: its dbGeneralData.tblSort Id when set by frmReports, its text after Fetch),
    /// summed (Sum), with a width (Size) and font size (Font). PersonnelManagement.frmReports and
    /// PayManagementBll.COutputFilter (an output-file column) use it.
    /// </summary>
    public class CReportFilter : CGroupFilter
    {
        private string _Id;
        private string _SortId;
        private string _Sort;
        private string _MainOperator;
        private short _Column;
        private bool _Show;
        private bool _Group;
        private bool _Sum;
        private string _Size;
        private string _Font;

        /// <summary>The report definition (group) the row belongs to.</summary>
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string SortId
        {
            get { return _SortId; }
            set { _SortId = value; }
        }

        public string Sort
        {
            get { return _Sort; }
            set { _Sort = value; }
        }

        /// <summary>The And/Or that joins the next row, in SQL (English) words.</summary>
        public string MainOperator
        {
            get { return _MainOperator; }
            set { _MainOperator = value; }
        }

        public short Column
        {
            get { return _Column; }
            set { _Column = value; }
        }

        public bool Show
        {
            get { return _Show; }
            set { _Show = value; }
        }

        public bool Group
        {
            get { return _Group; }
            set { _Group = value; }
        }

        public bool Sum
        {
            get { return _Sum; }
            set { _Sum = value; }
        }

        public string Size
        {
            get { return _Size; }
            set { _Size = value; }
        }

        public string Font
        {
            get { return _Font; }
            set { _Font = value; }
        }

        protected override void Read(SqlDataReader dataReader)
        {
            base.Read(dataReader);
            _Id = dataReader["Id"].ToString();
            _SortId = dataReader["SortId"].ToString();
            _Sort = dataReader[Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft ? "FarsiSort" : "Sort"].ToString();
            _MainOperator = dataReader["Operator"].ToString();
            _Column = Convert.ToInt16(dataReader["Column"]);
            _Show = Convert.ToBoolean(dataReader["Show"]);
            _Group = Convert.ToBoolean(dataReader["Group"]);
            _Sum = Convert.ToBoolean(dataReader["Sum"]);
            _Size = dataReader["Size"].ToString();
            _Font = dataReader["Font"].ToString();
        }

        /// <summary>
        /// Builds the insert of this row, with its report settings, as row SubId of report Id on
        /// the caller's command; the caller runs it.
        /// </summary>
        public override SqlCommand Insert(SqlCommand sqlCom, int SubId, long Id, byte FilterGroup)
        {
            return SqlClient.MakeProcedure(sqlCom, "spGroupFilterInsert",
                new string[] { "@Id", "@SubId", "@Start", "@FilterGroup", "@Field", "@Condition", "@Value", "@Format", "@End",
                               "@Operator", "@Column", "@Show", "@Group", "@Sort", "@Sum", "@Size", "@Font", "@Prefix" },
                new object[] { Id, SubId, Start, FilterGroup, FieldId, Methods.setValue(Condition, null), FilterValue, null, End,
                               Methods.setValue(Operator, null), _Column, _Show, _Group, Methods.setValue(_Sort, null), _Sum, _Size, _Font, null });
        }
    }
}
