using System;
using System.Data;
using System.IO;
using InOutControl.Base.InOutFromFile;

namespace InOutFromFileExample
{
    /// <summary>
    /// Loads BaseTools.dll by its path, makes a BaseInformationManagementBll.CCollection in it,
    /// hands it a DataTable through InvokeMethod and reads its Count back.
    /// Run: mono bin/InOutFromFileExample/InOutFromFileExample.exe
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            string assembly = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BaseTools.dll");
            CRemoteEngineLoader loader = new CRemoteEngineLoader(assembly, "BaseInformationManagementBll.CCollection");
            DataTable table = new DataTable("Personnel");
            table.Columns.Add("Name");
            table.Rows.Add("Ali");
            loader.InvokeMethod("Add", table);
            object count = null;
            loader.GetValueOF("Count", typeof(int), ref count);
            Console.WriteLine("CCollection.Count after Add(DataTable): " + count);
            return Equals(count, 1) ? 0 : 1;
        }
    }
}
