using System.Collections;

namespace BaseInformationManagementBll
{
    /// <summary>
    /// The list that the data classes fill from a query, one object a row, and that the forms bind
    /// to their grids and combos (the objects' public properties are the columns); callers also
    /// read it as an ArrayList. It lives in BaseTools because BaseTools.Methods fills combos with it
    /// and every other part references BaseTools.
    /// </summary>
    public class CCollection : ArrayList
    {
    }
}
