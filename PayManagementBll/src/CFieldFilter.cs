namespace PayManagementBll
{
    /// <summary>
    /// The filter groups (tblFilterFields.FilterGroup, tblGroupFilter.FilterGroup) under which the
    /// pay screens keep their filter rows.
    /// </summary>
    public class CFieldFilter
    {
        public enum enFilterType
        {
            /// <summary>The filter rows of a pay calculation (CCalculation writes them under 1).</summary>
            Calculation = 1
        }
    }
}
