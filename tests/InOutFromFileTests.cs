/*
 * Loads a class by name from BaseTools.dll through CRemoteEngineLoader, calls a method on the
 * instance, and gets and sets its properties. The tests check each result, including the answers
 * given for a missing method, property or class.
 */
using System.Data;
using System.IO;
using InOutControl.Base.InOutFromFile;
using Xunit;

namespace Payroll.Tests
{
    /// <summary>CRemoteEngineLoader on a class of this project's own build.</summary>
    public class InOutFromFileTests
    {
        /// <summary>
        /// The path is resolved against the current directory, because the loader is given a file
        /// path.
        /// </summary>
        private static readonly string BaseTools = Path.GetFullPath("BaseTools.dll");

        [Fact]
        public void LoadsAClassInvokesAMethodWithATableAndReadsItsProperty()
        {
            CRemoteEngineLoader loader = new CRemoteEngineLoader(BaseTools, "BaseInformationManagementBll.CCollection");
            // CCollection's Add returns the new item's index, which is 0 for the first item, so
            // Count then reads 1.
            Assert.Equal(0, loader.InvokeMethod("Add", new DataTable("Personnel")));
            object count = null;
            Assert.True(loader.GetValueOF("Count", typeof(int), ref count));
            Assert.Equal(1, count);
            // A missing method gives null rather than throwing.
            Assert.Null(loader.InvokeMethod("NoSuchMethod", null));
        }

        [Fact]
        public void SetsAPropertyAndRefusesAMissingOne()
        {
            CRemoteEngineLoader loader = new CRemoteEngineLoader(BaseTools, "BaseInformationManagementBll.CBaseInformation");
            Assert.True(loader.SetValueOF("TableName", typeof(string), "tblSex"));
            object value = null;
            Assert.True(loader.GetValueOF("TableName", typeof(string), ref value));
            Assert.Equal("tblSex", value);
            Assert.False(loader.SetValueOF("NoSuchProperty", typeof(string), "x"));
        }

        [Fact]
        public void AMissingClassStopsTheLoader()
        {
            object message = "";
            // Failure is returned as false, and the ref argument receives a message naming the
            // class.
            Assert.False(new CRemoteEngineLoader().LoadAssembly(BaseTools, "BaseTools.NoSuchClass", ref message));
            Assert.Contains("BaseTools.NoSuchClass", message.ToString());
        }
    }
}
