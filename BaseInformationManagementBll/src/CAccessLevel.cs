using System.Data;

namespace BaseInformationManagementBll
{
    /// <summary>
    /// The signed-in user's rights, one row per screen (see General.CGeneral.GetAccessLevelIdentity).
    /// The sign-in of the larger program fills it; nothing in this code does, so it stays null and
    /// the screens, which test it for null and for no tables first, grant every right.
    /// </summary>
    public class CAccessLevel
    {
        public static DataSet dsAccessLevel;
    }
}
