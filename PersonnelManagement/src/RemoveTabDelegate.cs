/*
 * Declares a callback type that receives a tab name.
 */
using System;
using System.Windows.Forms;
using Stimulsoft.Report;
using System.Drawing.Drawing2D;

namespace PersonnelManagement
{
    /// <summary>
    /// Matches any void method taking a single String.
    /// </summary>
    public delegate void RemoveTabDelegate(String tabName);
}
