namespace BaseInformationManagementBll
{
    /// <summary>
    /// The base of every group operation (group statement, insurance, time table setting, import,
    /// raise/deficit, non-statement continuums, calculation, output file): a title record
    /// (tblGroupTitle) and the filter rows (tblGroupFilter) that select the group's personnel. A
    /// derived class writes the title first, inside its own transaction, and keys the filter rows
    /// and its own rows by the Id that the title insert returns.
    /// </summary>
    public class CGroup
    {
        /// <summary>The GroupType of the title rows of the pay calculations (dbPay).</summary>
        public enum enumGroupType
        {
            Calculation = 3
        }

        /// <summary>The GroupType of the title rows of the time table settings (dbPersonnel).</summary>
        public enum Identifier
        {
            PersonnelTimeTableSetting = 5
        }

        /// <summary>Index 0 holds the Id of the group being edited or deleted.</summary>
        public object[] EditId = { "" };

        private CGroupTitle _cGroupTitle = new CGroupTitle();
        private CCollection _cGroupFilter = new CCollection();

        public CGroupTitle cGroupTitle
        {
            get { return _cGroupTitle; }
        }

        /// <summary>The CGroupFilter rows, written in list order and numbered from 1.</summary>
        public CCollection cGroupFilter
        {
            get { return _cGroupFilter; }
        }
    }
}
