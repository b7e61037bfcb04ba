using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Payroll.Tests
{
    /// <summary>The connection strings of the databases that scripts/db.sh loads.</summary>
    internal static class Database
    {
        internal static string ConnectionString(string database)
        {
            return "Data Source=localhost;Initial Catalog=" + database + ";User ID=payroll;Password=payroll;";
        }

        /// <summary>Runs a test's own set-up statement, such as removing the rows of an earlier run.</summary>
        internal static void Execute(string database, string sql)
        {
            using (global::SqlConnection con = new global::SqlConnection(ConnectionString(database)))
            {
                con.Open();
                new global::SqlCommand(sql, con).ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Closes each message box that the code under test shows and keeps its text, so that a test
    /// can check which of the code's own messages came up.
    /// </summary>
    internal sealed class MessageBoxes : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        internal readonly System.Collections.Generic.List<string> Texts = new System.Collections.Generic.List<string>();

        /// <param name="answerYes">A Yes/No box is answered Yes (its Yes button is clicked).</param>
        internal MessageBoxes(bool answerYes = false)
        {
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        // Mono's message box keeps its text in a private field.
                        Texts.Add(string.Join("\n", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form))
                            .Concat(new[] { form.Text })));
                        Button yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes");
                        if (answerYes && yes != null)
                            yes.PerformClick();
                        else
                            form.Close();
                    }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
