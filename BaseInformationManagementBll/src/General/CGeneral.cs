using System;
using System.Data;

namespace General
{
    /// <summary>
    /// Shared helpers of the screens. GetAccessLevelIdentity answers whether the signed-in user
    /// holds one right on one screen, reading the access-level DataSet that the sign-in loads into
    /// BaseInformationManagementBll.CAccessLevel.dsAccessLevel.
    /// </summary>
    public class CGeneral
    {
        /// <summary>
        /// The five rights of a screen. The screens name them in many ways; every name of one right
        /// carries that right's value, so they all read the same column.
        /// </summary>
        public enum IdentityItem
        {
            Insert = 0, INSERT = Insert, New = Insert, Add = Insert, AccessAdd = Insert, AddAccess = Insert,
            AddRight = Insert, AllowNew = Insert, CanInsert = Insert, ItemAdd = Insert, blnCreate = Insert,
            isNew = Insert, tlbNew = Insert,

            Update = 1, UPDATE = Update, Edit = Update, Modify = Update, AccessEdit = Update, ChangeAccess = Update,
            EditRight = Update, AllowEdit = Update, CanEdit = Update, ItemEdit = Update, blnEdit = Update,
            isEdit = Update, tlbEdit = Update,

            Delete = 2, DELETE = Delete, Remove = Delete, AccessDelete = Delete, DeleteAccess = Delete,
            DeleteRight = Delete, AllowDelete = Delete, CanDelete = Delete, ItemDelete = Delete, blnDelete = Delete,
            isDelete = Delete, tlbDelete = Delete,

            Print = 3, PRINT = Print, Report = Print, ReportRight = Print, Preview = Print, AccessPrint = Print,
            AllowPrint = Print, ItemPrint = Print, blnPrint = Print, isPrint = Print, tlbPrint = Print,

            VIEW = 4, SELECT = VIEW, Retrieve = VIEW, Visible = VIEW, CanView = VIEW, VisibleAccess = VIEW
        }

        /// <summary>The column of the access-level rows that holds each right, by IdentityItem value.</summary>
        private static readonly string[] RightColumns = { "Insert", "Update", "Delete", "Print", "View" };

        /// <summary>The column of the access-level rows that names the screen.</summary>
        public const string ObjectNameColumn = "ObjectName";

        /// <summary>
        /// Looks for the screen's row (ObjectName, compared without case) in every table of the
        /// DataSet and returns its right column. No DataSet or an empty one means nobody has signed
        /// in, so every right is granted; once rights are loaded, a screen without a row, or a right
        /// that is empty or false, is refused.
        /// </summary>
        public static bool GetAccessLevelIdentity(DataSet dsAccessLevel, string objectName, IdentityItem item)
        {
            if (dsAccessLevel == null || dsAccessLevel.Tables.Count == 0)
                return true;
            string column = RightColumns[(int)item];
            foreach (DataTable table in dsAccessLevel.Tables)
            {
                if (!table.Columns.Contains(ObjectNameColumn) || !table.Columns.Contains(column))
                    continue;
                foreach (DataRow row in table.Rows)
                    if (row.RowState != DataRowState.Deleted &&
                        string.Equals(Convert.ToString(row[ObjectNameColumn]).Trim(), (objectName ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                        return IsGranted(row[column]);
            }
            return false;
        }

        /// <summary>A right is held when its cell is true, a non-zero number, or "true"/"1" as text.</summary>
        private static bool IsGranted(object value)
        {
            if (value == null || value is DBNull)
                return false;
            string text = value as string;
            if (text != null)
            {
                bool flag;
                decimal number;
                text = text.Trim();
                return bool.TryParse(text, out flag) ? flag : decimal.TryParse(text, out number) && number != 0;
            }
            return Convert.ToDecimal(value) != 0;
        }
    }
}
