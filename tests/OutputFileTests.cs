using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarsiConvertor;
using Janus.Windows.GridEX;
using PayManagementBll;
using Xunit;
using BaseClient = BaseTools.SqlClient;

namespace Payroll.Tests
{
    /// <summary>
    /// The output files of COutput and BaseTools.Foxpro over the FoxPro / Jet stand-in (stubs/OleDb):
    /// the month of PayTests' two people (here 960091 and 960092, in a workshop of the tests, 9609)
    /// is calculated, then written as the output screen writes it. Each test removes its people,
    /// workshop and calculation when it ends and puts the pay month back.
    /// </summary>
    public class OutputFileTests
    {
        private const string Title = "خروجی آزمون ۹۶۰۰۹";
        private const string LastName = "آزمون۹۶۰۰۹";
        private const string WorkshopCode = "9609000001";

        /// <summary>The output screen's filter: the month first (COutput reads its date at 13), then the workshop.</summary>
        private const string Select = " Where Date='2024/07/22' And WorkshopCode = N'" + WorkshopCode + "'";

        private static string NewFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "payroll-" + name);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            return folder + Path.DirectorySeparatorChar;
        }

        /// <summary>Workshop 9609 with its employer's tax details, the two people's month calculated in it; then the job.</summary>
        private static void WithCalculatedMonth(Action<COutput> job)
        {
            Database.Execute("dbGeneralData", "Delete From tblWorkshop Where Id = 9609");
            Database.Execute("dbGeneralData", "Insert Into tblWorkshop (Id, Description, WorkshopCode, EmployerName, Address) " +
                "Values (9609, 'کارگاه آزمون', '" + WorkshopCode + "', 'کارفرمای آزمون', 'تهران')");
            Database.Execute("dbPay", "Delete From tblEmployerTaxInfo Where Workshop = 9609");
            Database.Execute("dbPay", "Insert Into tblEmployerTaxInfo (Workshop, TFN, Name, TIN, SignatoryNationalNumber1) " +
                "Values (9609, '96090', 'کارفرمای آزمون', '411111111111', '0012345678')");
            DateTime saved = PayTests.SystemDate();
            PayTests.SetMonth(PayTests.Month);
            try
            {
                string a, b, filterId;
                PayTests.CalculateTwoPeople(Title, LastName, 960091, 960092, "9609", out a, out b, out filterId);
                Database.Execute("dbPersonnel", "Update tblPersonnel Set NationalNumber = LPad(PersonnelNumber, 10, '0') Where PersonnelNumber In (960091, 960092)");
                COutput output = new COutput();
                output.cGroupTitle.IssueDate = PayTests.Month;
                BaseClient.OpenConnection(Database.ConnectionString("dbPay"));
                try
                {
                    job(output);
                }
                finally
                {
                    BaseClient.CloseConnection();
                }
            }
            finally
            {
                PayTests.Clean(Title, 960091, 960092);
                Database.Execute("dbPay", "Delete From tblEmployerTaxInfo Where Workshop = 9609");
                Database.Execute("dbGeneralData", "Delete From tblWorkshop Where Id = 9609");
                PayTests.SetMonth(saved);
            }
        }

        private static DataTable Table(string connection, string table)
        {
            OleDbConnection con = new OleDbConnection(connection);
            con.Open();
            DataSet data = new DataSet();
            new OleDbDataAdapter { SelectCommand = new OleDbCommand("Select * From " + table, con) }.Fill(data, table);
            con.Close();
            return data.Tables[table];
        }

        private static object[] Values(DataRow row, params string[] columns)
        {
            return columns.Select(c => row[c]).ToArray();
        }

        /// <summary>
        /// The insurance disk (FileCopy, InsertIntoDSKWOR, InsertIntoDSKKAR as the screen's Insure1
        /// runs them): DSKWOR00 has a row for each insured person with the month's days, daily wage,
        /// wage, other insurable pay, insurable income, benefits and employee's insurance, and the
        /// names in Iran System codes, kept byte for byte; DSKKAR00 has the workshop's row of totals.
        /// </summary>
        [Fact]
        public void InsuranceDiskHasARowForEachInsuredPersonAndTheWorkshopRow()
        {
            string folder = NewFolder("insurance");
            WithCalculatedMonth(output =>
            {
                output.FileCopy(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'), folder);
                output.InsertIntoDSKWOR("116", "vw_rptInsurance", Select, folder);
                output.InsertIntoDSKKAR("116", "vw_rptInsurance", Select, folder);
            });

            string connection = "Provider=vfpoledb.1;Data Source=" + folder;
            DataRow[] people = Table(connection, "DSKWOR00").Select("", "DSW_ID1");
            FarsiConvertClass farsi = new FarsiConvertClass();
            Assert.Equal(2, people.Length);
            Assert.Equal(new object[] { WorkshopCode, 3m, 5m, "96009101", farsi.ConvertUniToIran(LastName), 30m, 5000000m, 150000000m,
                                        21104167m, 171104167m, 178104167m, 11977292m },
                Values(people[0], "DSW_ID", "DSW_YY", "DSW_MM", "DSW_ID1", "DSW_LNAME", "DSW_DD", "DSW_ROOZ", "DSW_MAH",
                       "DSW_MAZ", "DSW_MASH", "DSW_TOTL", "DSW_BIME"));
            Assert.Equal(new object[] { "96009201", 29m, 90866667m, 94000000m, 6360667m },
                Values(people[1], "DSW_ID1", "DSW_DD", "DSW_MASH", "DSW_TOTL", "DSW_BIME"));

            DataTable workshop = Table(connection, "DSKKAR00");
            Assert.Equal(1, workshop.Rows.Count);
            Assert.Equal(new object[] { WorkshopCode, farsi.ConvertUniToIran("کارگاه آزمون"), 3m, 5m, 2m, 59m, 261970834m, 272104167m,
                                        18337959m, 52394166m, 7859125m },
                Values(workshop.Rows[0], "DSK_ID", "DSK_NAME", "DSK_YY", "DSK_MM", "DSK_NUM", "DSK_TDD", "DSK_TMASH", "DSK_TTOTL",
                       "DSK_TBIME", "DSK_TKOSO", "DSK_BIC"));

            // The file is the plain table the stand-in describes, the Iran System bytes as they were given.
            byte[] file = File.ReadAllBytes(folder + "DSKWOR00.DBF");
            string text = Encoding.GetEncoding(28591).GetString(file);
            Assert.StartsWith("# Stand-in for the FoxPro table DSKWOR00.DBF", text);
            Assert.Contains("\t" + farsi.ConvertUniToIran(LastName) + "\t", text);
            Assert.True(farsi.ConvertUniToIran(LastName).All(c => c >= 128 && c <= 255));
        }

        /// <summary>
        /// The tax list (CreateTaxFile, as the screen's Tax1 runs it): WH has each person's line with
        /// the month's tax and whether the person left in the month, WP each person's details and WK the month's total; then the tax office's
        /// database (InsertIntoTaxDatabase, through Jet) gets the employer and the two people.
        /// </summary>
        [Fact]
        public void TaxFilesHaveTheCalculatedRows()
        {
            string folder = NewFolder("tax");
            OleDbConnection con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + folder + "salary.mdb");
            Assert.Throws<OleDbException>(() => con.Open());   // as with Jet, the database must be there
            File.WriteAllText(folder + "salary.mdb", "The tax office's empty database; its tables are the files salary.*.txt beside it.\n");
            con.Open();
            foreach (string table in new[]
            {
                "Create Table TBKarfarma (ID COUNTER, Name TEXT(100), Noemoadi TEXT(50), Nationalcode TEXT(11), Mellicode TEXT(10), ShobeNo TEXT(10), Economycode TEXT(12))",
                "Create Table TBListKarkonan (Id LONG, IdSerialList LONG, MelliCode TEXT(10), Nationality TEXT(10), NoeInf LONG, Name TEXT(100), " +
                    "Family TEXT(100), FatherName TEXT(100), Keshvar TEXT(50), Madrak TEXT(10), KeshvarCode TEXT(10))",
            })
                new OleDbCommand(table, con).ExecuteNonQuery();
            con.Close();

            WithCalculatedMonth(output =>
            {
                // The second person left the workshop on 1403/05/20, inside the month.
                Database.Execute("dbPay", "Update tblCalculationSummary s Join dbPersonnel.tblPersonnel p On p.Id = s.PersonnelId " +
                    "Set s.LeavingWorkDate = '2024-08-10' Where p.PersonnelNumber = 960092");
                output.CreateTaxFile("25", Select, folder);
                output.InsertIntoTaxDatabase(Select, folder);
            });

            string[] employees = File.ReadAllLines(folder + "WH140305.txt").OrderBy(l => l).ToArray();
            Assert.Equal(2, employees.Length);
            Assert.StartsWith("0000960091,1,12,", employees[0]);
            Assert.EndsWith(",4669031,4669031", employees[0]);
            Assert.StartsWith("0000960092,1,12,1,", employees[1]);
            Assert.EndsWith(",0,0", employees[1]);
            Assert.Equal(2, File.ReadAllLines(folder + "WP140305.txt").Length);
            Assert.Equal(new[] { "1403,05,0,0,14030501,6,,,,,,4669031,,0" }, File.ReadAllLines(folder + "WK140305.txt"));

            string connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + folder + "salary.mdb";
            DataRow employer = Table(connection, "TBKarfarma").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { 1, "کارفرمای آزمون", WorkshopCode, "411111111111" }, Values(employer, "ID", "Name", "ShobeNo", "Economycode"));
            DataRow[] people = Table(connection, "TBListKarkonan").Select("", "Name");
            Assert.Equal(new object[] { "0000960091", "کارمند 960091", LastName, 1 }, Values(people[0], "MelliCode", "Name", "Family", "Id"));
            Assert.Equal(new object[] { "0000960092", "کارمند 960092", LastName, 1 }, Values(people[1], "MelliCode", "Name", "Family", "Id"));
            Assert.StartsWith("# Stand-in for table TBListKarkonan of the Access database salary.mdb", File.ReadAllText(folder + "salary.TBListKarkonan.txt"));
        }

        /// <summary>BaseTools.Foxpro.CreateFoxPro: the table "disk" with a 10-character column for each shown field, and its index on Row.</summary>
        [Fact]
        public void FoxProTableHasTheGridsShownFields()
        {
            string folder = NewFolder("foxpro");
            DataTable fields = new DataTable();
            fields.Columns.Add("MainField");
            fields.Columns.Add("Show", typeof(bool));
            fields.Rows.Add("Row", true);
            fields.Rows.Add("PersonnelNumber", true);
            fields.Rows.Add("LastName", false);
            fields.Rows.Add("NetPay", true);
            using (Form form = new Form())
            {
                GridEX grid = new GridEX { DataSource = fields };
                form.Controls.Add(grid);
                form.Show();
                BaseTools.Foxpro.CreateFoxPro(folder, grid);
            }

            string[] lines = File.ReadAllLines(folder + "disk.dbf");
            Assert.StartsWith("# Stand-in for the FoxPro table disk.dbf", lines[0]);
            Assert.Equal(new[] { "Row C(10)\tPersonnelNumber C(10)\tNetPay C(10)" }, lines.Skip(1));
            Assert.Contains("INDEX ON Row TO disk.idx UNIQUE", File.ReadAllText(folder + "disk.idx"));
        }
    }
}
