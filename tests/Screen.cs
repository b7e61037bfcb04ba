using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaseTools;
using FarsiLibrary.Win.Controls;
using Janus.Windows.GridEX;
using Xunit;
using BaseClient = BaseTools.SqlClient;

namespace Payroll.Tests
{
    /// <summary>
    /// One screen of a program opened through its frmMain, as the explorer opens it: the form is
    /// taken from its tab, its controls are reached by name and its own toolbar functions run.
    /// </summary>
    internal abstract class Screen : IDisposable
    {
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        private readonly CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
        internal readonly ExplorerWindow Main;
        internal readonly Form Form;

        /// <summary>Every message box the screen shows, closed at once (a Yes/No box answered Yes).</summary>
        internal readonly MessageBoxes Boxes = new MessageBoxes(answerYes: true);

        /// <param name="main">Sets the program's connection strings and makes its frmMain.</param>
        protected Screen(Func<ExplorerWindow> main, string key)
        {
            ExplorerWindow.UseCulture("fa-IR");
            Main = main();
            Main.Show();
            Main.addTab(key);
            Form = (Form)Tab(key).Tag;
            Application.DoEvents();
        }

        internal TabPage Tab(string key)
        {
            return Main.Controls.OfType<TabControl>().Single().TabPages[key];
        }

        /// <summary>A private field of the form (its controls, its Bll objects).</summary>
        internal T Get<T>(string name)
        {
            return (T)Form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form);
        }

        /// <summary>Runs one of the form's own functions (NewFunction, SaveFunction, ...).</summary>
        internal object Call(string function, params object[] args)
        {
            object result = Form.GetType().GetMethod(function, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(Form, args);
            Application.DoEvents();
            return result;
        }

        /// <summary>Chooses the combo's item of this text.</summary>
        internal static void Choose(ComboBox box, string text)
        {
            int index = box.FindStringExact(text);
            Assert.True(index >= 0, box.Name + " lists " + text);
            box.SelectedIndex = index;
        }

        internal static void Date(FADatePicker picker, DateTime date)
        {
            picker.SelectedDateTime = date;
            picker.UpdateTextValue();
        }

        /// <summary>Makes the grid's row whose column holds this value the current row.</summary>
        internal void Select(GridEX grid, string column, object value)
        {
            Assert.True(grid.Find(grid.RootTable.Columns[column], ConditionOperator.Equal, value, -1, 1), grid.Name + " shows " + value);
            Application.DoEvents();
        }

        /// <summary>
        /// Types into a cell of the grid as the user does (row -1: its new-row line): the cell's
        /// editor takes the text, a list cell the item of that text.
        /// </summary>
        internal static void Type(GridEX grid, int row, string column, string text)
        {
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            view.CurrentCell = view.Rows[row < 0 ? view.NewRowIndex : row].Cells[column];
            view.BeginEdit(true);
            ComboBox list = view.EditingControl as ComboBox;
            if (list != null)
                list.SelectedItem = text;
            else
                view.EditingControl.Text = text;
            Application.DoEvents();
            view.EndEdit();
            Application.DoEvents();
        }

        /// <summary>The message that the form's error provider shows at the control.</summary>
        internal string Error(Control control)
        {
            return ((ErrorProvider)Form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(f => f.FieldType == typeof(ErrorProvider)).GetValue(Form)).GetError(control);
        }

        public void Dispose()
        {
            Boxes.Dispose();
            BaseClient.CloseConnection();
            Main.Dispose();
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
        }
    }
}
