/*
 * Declares the shared data shapes for importing from file: a struct that holds a code function's
 * text parts, enums for field kinds, keys, scripting language, import commands and configurations,
 * a field-format interface, and internal command/payload structs. Nothing here runs logic; the
 * types only carry values.
 */
using System.Collections.Generic;
using Microsoft.CSharp;
using System.Windows.Forms;
using System.CodeDom.Compiler;

namespace InOutControl.Base.InOutFromFile
{
    #region Structures
    public struct StructCodeFunctionProperties
    {
        public string FunctionName;
        public string ReturnType;
        public string CalculationString;
        public string InputParameters;
    }
    
    #endregion

    #region Enums
    public enum EnumFiledType : int
    {
        Date, Time, Number, Text
    }

    public enum EnumTrimmingDirection : byte
    {
        Left, Right
    }
    public enum EnumVerdiInOutType
    {
        /// <summary>
        /// The explicit values fix the numbers at 0 to 4, so an int cast to this enum maps 0 to F1
        /// and 4 to Enter.
        /// </summary>
        F1=0, F2=1, F3=2, F4=3, Enter=4
    }
    public enum ScriptingLanguage : int
    {
        CSharp,
        VisualBasic
    }
    internal enum EnumImportFromFileCommand : int
    {
        ImportFromFile,
        DeleteModifiedData,
        ExportPayroll,
        ImportFromVerdiDataBase,
        ExportToTorfeh
    }
    internal enum enumImportConfigs :int
    {
        Old,
        UnisUSB,
        TimaxUSB,
        Custom
    }

    public enum FieldFormatSectionName
    {
        Year, Month, Day, Hour, Minute, Unkwown
    }
    #endregion

    #region Interfaces
    interface IFieldFormatInfo
    {
        int SectionsCount { get; }
        /// <summary>
        /// Each indexed section pairs a section name with its format string.
        /// </summary>
        KeyValuePair<FieldFormatSectionName,string> this[int nSection]
        {
            get;set;
        }
        string GetSectionSeperator(int nIndex);
        void SetSectionSeperator(int nIndex, string strSeperator);
        void AddFormat(FieldFormatSectionName fieldFormatName, string Format);
        void RemoveFormat(FieldFormatSectionName fieldFormatName, string Format);

        List<string> SectionSeperators { get; set; }
    }

    #endregion

    #region Private Structures

    /// <summary>
    /// Because objData is an object, the receiver must cast it to the type that matches
    /// enumCommand.
    /// </summary>
    internal struct StructBackgroundParameter
    {
        internal object objData;
        internal EnumImportFromFileCommand enumCommand;
    }

    /// <summary>
    /// Has the same shape as the parameter struct, with the command and its untyped result payload.
    /// </summary>
    internal struct StructBackgroundResult
    {
        internal object objData;
        internal EnumImportFromFileCommand enumCommand;
    }
    
    #endregion
}
