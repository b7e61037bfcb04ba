/*
 * Drives PersonnelManagement's screens through frmMain with xUnit against the test databases, each
 * test saving, editing and deleting a record through the screen's toolbar functions and reading
 * the result back with direct SQL. PersonnelScreen wraps the Screen base class: its factory points
 * the static connection settings at the databases before frmMain is created, and its named helpers
 * look a control up by name before using it. Each test first removes what an earlier run left,
 * using Clean, CleanTraining or CleanGroup, and inserts its person with AddPerson before opening
 * the screen. It then calls NewFunction or EditFunction, fills the controls, and calls
 * SaveFunction. Refusals are checked by comparing a control's error text, or a message box text,
 * with the entry of the PersonnelManagement or BaseTools string table.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseInformationManagementBll;
using FarsiLibrary.Win.Controls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using PersonnelManagement;
using PersonnelManagementBll;
using Xunit;
using BaseClient = BaseTools.SqlClient;

namespace Payroll.Tests
{
    /// <summary>One screen of PersonnelManagement opened through its frmMain.</summary>
    internal sealed class PersonnelScreen : Screen
    {
        /// <summary>
        /// The key names the screen to open. The factory does all the static setup before it
        /// constructs frmMain, so the form is built only after the connection strings are in place.
        /// </summary>
        internal PersonnelScreen(string key)
            : base(() =>
            {
                PersonnelManagementDatabase.ConnectionString = Database.ConnectionString("dbPersonnel");
                PersonnelManagementDatabase.ConnectionStringForDataCenter = Database.ConnectionString("dbPersonnelDataCenter");
                BaseInformationManagementDatabase.ConnectionString = Database.ConnectionString("dbGeneralData");
                // The factory resets this to 0 for every screen it creates. The limit test raises
                // it to the grid's row count, and it sets 0 again before its last save succeeds,
                // so a raised value must not carry into the next screen.
                PersonnelManagementDatabase.mLimitationCount = 0;
                return new frmMain();
            }, key)
        {
        }

        /// <summary>
        /// Goes through Text, so it works for any control that takes typed text, including the
        /// NumericEditBox of the personnel number. Lists and dates need Choose and Date instead.
        /// </summary>
        internal void Set(string control, string text)
        {
            Get<Control>(control).Text = text;
        }

        /// <summary>Chooses the combo's item of this description.</summary>
        internal void Choose(string combo, string description)
        {
            // Looks the combo up by name and passes it to the base class's overload that takes the
            // control itself.
            Choose(Get<ComboBox>(combo), description);
        }

        internal void Date(string picker, DateTime date)
        {
            // Looks the picker up by its name; the base class's overload sets the date on the
            // picker itself.
            Date(Get<FADatePicker>(picker), date);
        }

        /// <summary>Makes the grid's row whose column holds this value the current row.</summary>
        internal void Select(string grid, string column, object value)
        {
            // The column is matched against the value's own type: the person tests pass the number
            // as an int, while the training-needs test passes the description the grid shows.
            Select(Get<GridEX>(grid), column, value);
        }

        /// <summary>The message that the form's error provider shows at the control.</summary>
        internal string Error(string control)
        {
            // Used both for controls on the form and, in the group tests, for the Description box
            // of a GroupTitle, which is passed in as the control itself.
            return Error(Get<Control>(control));
        }
    }

    /// <summary>
    /// PersonnelManagement's screens through frmMain against the databases: each saves a record
    /// through its own toolbar functions and the test reads it back. The people of these tests have
    /// personnel numbers 9700xx.
    /// </summary>
    public class PersonnelScreenTests
    {
        /// <summary>
        /// These are the tables matched to a person through PersonnelId. Clean empties them before
        /// tblPersonnel, because its subquery finds a person's Id only while the person's row still
        /// exists.
        /// </summary>
        private static readonly string[] PersonnelTables =
        {
            "tblPersonnelAddress", "tblPersonnelRelation", "tblPersonnelJobHistory", "tblPersonnelEducation",
            "tblPersonnelInterview", "tblPersonnelAdditional", "tblPersonnelMedicalHistory", "tblPersonnelInsurance",
            "tblPersonnelTimeTableSetting", "tblPersonnelTimeTable", "tblPersonnelTraining", "tblTrainingRequest"
        };

        /// <summary>
        /// Each call opens its own connection and returns the first column of the first row.
        /// ExecuteScalar gives null when there are no rows and DBNull for a null column. Count(*)
        /// comes back as an int, so the tests pass counts through Convert.ToInt64 before comparing
        /// them with 0L or 1L.
        /// </summary>
        private static object Scalar(string sql, string database = "dbPersonnel")
        {
            using (SqlConnection con = new SqlConnection(Database.ConnectionString(database)))
            {
                con.Open();
                return new SqlCommand(sql, con).ExecuteScalar();
            }
        }

        /// <summary>Removes the people of these numbers, with all they own, from both databases.</summary>
        private static void Clean(params long[] numbers)
        {
            // Clean(970015, 970016) gives "970015,970016". At least one number is needed, because
            // an empty list would produce "In ()", which SQL Server rejects.
            string list = string.Join(",", numbers);
            // Kept as SQL text and pasted into each delete, so the Ids are looked up again by
            // every statement.
            string people = "(Select Id From tblPersonnel Where PersonnelNumber In (" + list + "))";
            foreach (string table in PersonnelTables)
                Database.Execute("dbPersonnel", "Delete From " + table + " Where PersonnelId In " + people);
            // The person goes last, after every child table has been emptied through the subquery
            // above.
            Database.Execute("dbPersonnel", "Delete From tblPersonnel Where PersonnelNumber In (" + list + ")");
            // The identification screen copies a saved person into the data-center database, as
            // its test asserts, so the person is removed there too. The child tables exist only in
            // dbPersonnel.
            Database.Execute("dbPersonnelDataCenter", "Delete From tblPersonnel Where PersonnelNumber In (" + list + ")");
        }

        /// <summary>A person, inserted directly, for the screens that work on a chosen person.</summary>
        private static string AddPerson(long number, string name = "مریم", string lastName = "احمدی")
        {
            // Writes only the columns the screens need to list a person. The names go between
            // single quotes exactly as given, so they must not contain a quote.
            Database.Execute("dbPersonnel", "Insert Into tblPersonnel (PersonnelNumber, Name, LastName, Sex) Values (" + number + ", '" + name + "', '" + lastName + "', 1)");
            // Reads back the Id the database assigned. It is returned as text because every test
            // pastes it after "PersonnelId = ". Clean runs first, so only one row has this number.
            return Convert.ToString(Scalar("Select Id From tblPersonnel Where PersonnelNumber = " + number));
        }

        /// <summary>A message of PersonnelManagement's string table.</summary>
        private static string Strings(string key)
        {
            // A new ResourceManager is built on each call. An unknown key gives null, so a wrong
            // key fails the assertion instead of throwing.
            return new System.Resources.ResourceManager("PersonnelManagement.Properties.PersonnelManagement", typeof(frmMain).Assembly).GetString(key);
        }

        /// <summary>A message of BaseTools' string table (empty field, duplicate, ...).</summary>
        private static string Methods(string key)
        {
            // The keys are used with the spellings the table has, such as msgDoplicate.
            return BaseClient.rm.GetString(key);
        }

        /// <summary>
        /// Covers the whole path of a person: the save, the copy to the data center, a picture on
        /// edit, and the delete from both databases.
        /// </summary>
        [Fact]
        public void PersonnelIdentificationSavesEditsCopiesToTheDataCenterAndDeletes()
        {
            // Removes 970001 first, so a row left by a failed run cannot turn this save into a
            // duplicate.
            Clean(970001);
            using (PersonnelScreen s = new PersonnelScreen("PersonnelIdentification"))
            {
                // NewFunction comes first so the fields are open for input before they are filled.
                s.Call("NewFunction");
                s.Set("txtPersonnelNumber", "970001");
                s.Set("txtName", "علی");
                s.Set("txtLastName", "کریمی");
                s.Set("txtFatherName", "حسن");
                s.Set("txtIdentificationNumber", "4321");
                s.Set("txtNationalNumber", "0012345678");
                s.Choose("cmbSex", "زن");
                s.Choose("cmbBirthPlace", "مشهد");
                s.Date("fdpBirthDate", new DateTime(1990, 3, 21));
                s.Call("SaveFunction");
                // New on the saved person empties the lists.
                s.Call("NewFunction");
                // Both lists are expected back at no selection, -1, after the save and the second
                // New.
                Assert.Equal(new[] { -1, -1 }, new[] { s.Get<ComboBox>("cmbSex").SelectedIndex, s.Get<ComboBox>("cmbBirthPlace").SelectedIndex });
                // Cancel leaves the empty new record, so the saved person is unchanged for the
                // reads below.
                s.Call("CancelFunction");

                Assert.Equal("علی", Scalar("Select Name From tblPersonnel Where PersonnelNumber = 970001"));
                // The date picker's value is stored as a date, so the read-back converts and
                // compares whole dates.
                Assert.Equal(new DateTime(1990, 3, 21), Convert.ToDateTime(Scalar("Select BirthDate From tblPersonnel Where PersonnelNumber = 970001")));
                // The placeholder picture is saved as no picture.
                Assert.Equal(DBNull.Value, Scalar("Select Picture From tblPersonnel Where PersonnelNumber = 970001"));
                // The save also wrote the person into dbPersonnelDataCenter, where the last name
                // is read back.
                Assert.Equal("کریمی", Scalar("Select LastName From tblPersonnel Where PersonnelNumber = 970001", "dbPersonnelDataCenter"));
                // After saving, the main grid's current row is the saved person.
                Assert.Equal("970001", Convert.ToString(s.Get<GridEX>("grdPersonnel").CurrentRow.Cells["PersonnelNumber"].Value));

                s.Call("EditFunction");
                s.Set("txtFatherName", "حسین");
                // A 40 by 50 bitmap filled with one color, so it differs from the screen's
                // placeholder.
                Bitmap picture = new Bitmap(40, 50);
                using (Graphics g = Graphics.FromImage(picture))
                    g.Clear(Color.SteelBlue);
                s.Get<PictureBox>("picPersonnel").Image = picture;
                s.Call("SaveFunction");
                // The stored bytes decode to an image of the same 40 by 50 size, which shows the
                // assigned picture was written. The stream is left open while the Image is in use,
                // as Image.FromStream needs.
                using (Image saved = Image.FromStream(new MemoryStream((byte[])Scalar("Select Picture From tblPersonnel Where PersonnelNumber = 970001"))))
                    Assert.Equal(new Size(40, 50), saved.Size);
                Assert.Equal("حسین", Scalar("Select FatherName From tblPersonnel Where PersonnelNumber = 970001"));
                // An edit reaches the data center too, not only a new save.
                Assert.Equal("حسین", Scalar("Select FatherName From tblPersonnel Where PersonnelNumber = 970001", "dbPersonnelDataCenter"));

                s.Call("DeleteFunction");
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnel Where PersonnelNumber = 970001")));
                // The delete removes the person from both databases.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnel Where PersonnelNumber = 970001", "dbPersonnelDataCenter")));
            }
        }

        /// <summary>
        /// A screen that works on a chosen person: AddPerson runs before the screen is created, so
        /// the person is already in the database when it opens.
        /// </summary>
        [Fact]
        public void PersonnelAdditionalSavesTheChosenPersonsDetails()
        {
            Clean(970002);
            string id = AddPerson(970002);
            using (PersonnelScreen s = new PersonnelScreen("PersonnelAdditional"))
            {
                // The person is made current before New, so the details are saved under this
                // person's Id.
                s.Select("grdPersonnel", "PersonnelNumber", 970002);
                s.Call("NewFunction");
                s.Choose("cmbHairColor", "مشکی");
                s.Choose("cmbClothingSize", "L");
                s.Choose("cmbMilitary", "پایان خدمت");
                s.Set("txtMilitaryPlace", "تهران");
                s.Set("txtGuaranteeName", "رضا");
                s.Set("txtPassPortNumber", "P123456");
                s.Call("SaveFunction");
                Assert.Equal("P123456", Scalar("Select PassPortNumber From tblPersonnelAdditional Where PersonnelId = " + id));
                // The hair color column holds a number, 1 here, and not the description chosen in
                // the combo.
                Assert.Equal(1L, Convert.ToInt64(Scalar("Select HairColor From tblPersonnelAdditional Where PersonnelId = " + id)));
                // After the save the form still shows the saved values.
                Assert.Equal("تهران", s.Get<Control>("txtMilitaryPlace").Text);

                s.Call("EditFunction");
                s.Set("txtMilitaryPlace", "مشهد");
                s.Call("SaveFunction");
                Assert.Equal("مشهد", Scalar("Select MilitaryPlace From tblPersonnelAdditional Where PersonnelId = " + id));

                s.Call("DeleteFunction");
                // Deleting removes the person's details row, while the person stays.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelAdditional Where PersonnelId = " + id)));
            }
        }

        [Fact]
        public void PersonnelAddressSavesAnAddressAndRefusesAShortPostCode()
        {
            Clean(970003);
            string id = AddPerson(970003);
            using (PersonnelScreen s = new PersonnelScreen("PersonnelAddress"))
            {
                s.Select("grdPersonnel", "PersonnelNumber", 970003);
                s.Call("NewFunction");
                s.Choose("cmbHousing", "ملکی");
                s.Set("txtAddress", "تهران، خیابان آزادی");
                // A five-digit code is expected to be refused. The next assertions require the
                // msgPostCode error at the field and no saved row.
                s.Set("txtPostCode", "12345");
                s.Call("SaveFunction");
                Assert.Equal(Strings("msgPostCode"), s.Error("txtPostCode"));
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelAddress Where PersonnelId = " + id)));

                // A ten-digit code passes the same check.
                s.Set("txtPostCode", "1234567890");
                s.Set("txtHomePhone", "66001122");
                s.Set("txtAreaCode1", "021");
                s.Call("SaveFunction");
                // The stored phone is the area code, a hyphen and the number: "021" and "66001122"
                // give "021-66001122".
                Assert.Equal("021-66001122", Scalar("Select HomePhone From tblPersonnelAddress Where PersonnelId = " + id));
                // The address grid lists the person's one saved address.
                Assert.Equal(1, s.Get<GridEX>("grdAddress").RowCount);

                s.Call("EditFunction");
                s.Set("txtAddress", "مشهد");
                s.Call("SaveFunction");
                Assert.Equal("مشهد", Scalar("Select Address From tblPersonnelAddress Where PersonnelId = " + id));

                s.Call("DeleteFunction");
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelAddress Where PersonnelId = " + id)));
            }
        }

        [Fact]
        public void RelationshipsSavesARelativeAndRefusesAnEmptyNameAndADuplicate()
        {
            Clean(970004);
            string id = AddPerson(970004);
            using (PersonnelScreen s = new PersonnelScreen("Relationships"))
            {
                s.Select("grdPersonnel", "PersonnelNumber", 970004);
                s.Call("NewFunction");
                s.Choose("cmbRelation", "همسر");
                s.Set("txtLastName", "احمدی");
                // A save with no name is refused: msgEmpty shows at txtName and nothing reaches
                // tblPersonnelRelation.
                s.Call("SaveFunction");
                Assert.Equal(Methods("msgEmpty"), s.Error("txtName"));
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelRelation Where PersonnelId = " + id)));

                s.Set("txtName", "سارا");
                s.Set("txtNationalNumber", "0012345679");
                s.Choose("cmbSex", "زن");
                // The sponsor box is ticked directly, since it takes no text.
                s.Get<CheckBox>("chkSponsor").Checked = true;
                s.Call("SaveFunction");
                Assert.Equal("سارا", Scalar("Select Name From tblPersonnelRelation Where PersonnelId = " + id));
                Assert.Equal(1, s.Get<GridEX>("grdRelationships").RowCount);

                // A second relative with the same relation, name, last name and national number as
                // the one just saved.
                s.Call("NewFunction");
                s.Choose("cmbRelation", "همسر");
                s.Set("txtName", "سارا");
                s.Set("txtLastName", "احمدی");
                s.Set("txtNationalNumber", "0012345679");
                s.Call("SaveFunction");
                // The duplicate is reported in a message box and not at a control, so the recorded
                // box texts are searched for the msgDoplicate text.
                Assert.Contains(s.Boxes.Texts, t => t.Contains(Methods("msgDoplicate")));
                // Cancel drops the refused record, and the count below shows only the first
                // relative was kept.
                s.Call("CancelFunction");
                Assert.Equal(1L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelRelation Where PersonnelId = " + id)));

                // Edit works on the relative left current after the Cancel.
                s.Call("EditFunction");
                s.Set("txtJob", "معلم");
                s.Call("SaveFunction");
                Assert.Equal("معلم", Scalar("Select Job From tblPersonnelRelation Where PersonnelId = " + id));

                s.Call("DeleteFunction");
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelRelation Where PersonnelId = " + id)));
            }
        }

        [Fact]
        public void JobHistorySavesAJob()
        {
            Clean(970005);
            string id = AddPerson(970005);
            using (PersonnelScreen s = new PersonnelScreen("JobHistory"))
            {
                s.Select("grdPersonnel", "PersonnelNumber", 970005);
                s.Call("NewFunction");
                s.Set("txtCompanyName", "شرکت نمونه");
                s.Choose("cmbPosition", "مدیر");
                s.Choose("cmbEmployment", "رسمی");
                s.Date("fdpStartDate", new DateTime(2010, 3, 21));
                // The days of history are typed as text into their box.
                s.Set("txtDayOfHistory", "300");
                s.Call("SaveFunction");
                Assert.Equal("شرکت نمونه", Scalar("Select CompanyName From tblPersonnelJobHistory Where PersonnelId = " + id));
                // The start date chosen on the picker is read back as a date.
                Assert.Equal(new DateTime(2010, 3, 21), Convert.ToDateTime(Scalar("Select StartDate From tblPersonnelJobHistory Where PersonnelId = " + id)));
                Assert.Equal(1, s.Get<GridEX>("grdJobHistory").RowCount);

                s.Call("EditFunction");
                s.Set("txtLeaveReason", "پایان قرارداد");
                s.Call("SaveFunction");
                Assert.Equal("پایان قرارداد", Scalar("Select LeaveReason From tblPersonnelJobHistory Where PersonnelId = " + id));

                s.Call("DeleteFunction");
                // The delete removes the person's only job row.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelJobHistory Where PersonnelId = " + id)));
            }
        }

        [Fact]
        public void EducationSavesADegree()
        {
            Clean(970006);
            string id = AddPerson(970006);
            using (PersonnelScreen s = new PersonnelScreen("Education"))
            {
                s.Select("grdPersonnel", "PersonnelNumber", 970006);
                s.Call("NewFunction");
                s.Choose("cmbInstitute", "دانشگاه تهران");
                s.Choose("cmbCertificate", "کارشناسی");
                s.Choose("cmbCourse", "حسابداری");
                s.Get<CheckBox>("chkAssessment").Checked = true;
                // Education rows need no text field: the institute, certificate and course all
                // come from lists, and assessment from a tick box.
                s.Call("SaveFunction");
                // The certificate is stored as the number 4, not as the description chosen in its
                // combo.
                Assert.Equal(4L, Convert.ToInt64(Scalar("Select Certificate From tblPersonnelEducation Where PersonnelId = " + id)));
                Assert.Equal(1, s.Get<GridEX>("grdEducation").RowCount);

                s.Call("EditFunction");
                // The institute name is a free text box next to the institute list.
                s.Set("txtInstituteName", "دانشکده اقتصاد");
                s.Call("SaveFunction");
                Assert.Equal("دانشکده اقتصاد", Scalar("Select InstituteName From tblPersonnelEducation Where PersonnelId = " + id));

                s.Call("DeleteFunction");
                // After the delete no education row remains for the person.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelEducation Where PersonnelId = " + id)));
            }
        }

        [Fact]
        public void InterviewSavesAnInterview()
        {
            Clean(970007);
            string id = AddPerson(970007);
            using (PersonnelScreen s = new PersonnelScreen("Interview"))
            {
                s.Select("grdPersonnel", "PersonnelNumber", 970007);
                s.Call("NewFunction");
                s.Set("txtInterviewerName", "محمد");
                s.Set("txtInterviewerLastName", "نوری");
                // The interview date is set through the Farsi date picker like the other dates.
                s.Date("fdpInterviewDate", new DateTime(2020, 5, 10));
                s.Set("txtOpinion", "مناسب");
                s.Call("SaveFunction");
                // The interviewer's last name is read back from its own column.
                Assert.Equal("نوری", Scalar("Select InterviewerLastName From tblPersonnelInterview Where PersonnelId = " + id));
                Assert.Equal(1, s.Get<GridEX>("grdInterview").RowCount);

                s.Call("EditFunction");
                s.Set("txtOpinion", "بسیار مناسب");
                s.Call("SaveFunction");
                Assert.Equal("بسیار مناسب", Scalar("Select Opinion From tblPersonnelInterview Where PersonnelId = " + id));

                s.Call("DeleteFunction");
                // The delete leaves no interview for the person.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelInterview Where PersonnelId = " + id)));
            }
        }

        [Fact]
        public void MedicalHistorySavesTheTickedItemsAndRefusesNone()
        {
            Clean(970008);
            string id = AddPerson(970008);
            using (PersonnelScreen s = new PersonnelScreen("PersonnelMedicalHistory"))
            {
                s.Select("grdPersonnel", "PersonnelNumber", 970008);
                GridEX items = s.Get<GridEX>("grdMedicalHistory");
                // The grid lists every row of tblMedicalHistory in dbGeneralData, one line per
                // item, before anything is ticked.
                Assert.Equal(Convert.ToInt32(Scalar("Select Count(*) From tblMedicalHistory", "dbGeneralData")), items.RowCount);
                s.Call("NewFunction");
                // Saving with no item ticked is refused. The error shows at the grid itself, with
                // the msgMedicalHistory text.
                s.Call("SaveFunction");
                Assert.Equal(Strings("msgMedicalHistory"), s.Error("grdMedicalHistory"));

                // A tick with no comment is a saved history: it can be edited and deleted.
                items.Row = 1;
                // The tick is put straight into the grid cell of the current row, as a click would
                // leave it.
                items.GetRow(1).Cells["Accept"].Value = true;
                s.Call("SaveFunction");
                // The empty comment is stored as an empty string, not as NULL.
                Assert.Equal("", Scalar("Select Comment From tblPersonnelMedicalHistory Where PersonnelId = " + id));
                // After the save the grid reloads with the item still ticked.
                Assert.Equal(true, items.GetRow(1).Cells["Accept"].Value);
                // The medical history screen has its own toolbar, found by name. After the save
                // its Edit and Delete buttons are enabled.
                BaseTools.ToolStrip toolbar = s.Get<BaseTools.ToolStrip>("tlsMedicalHistory");
                Assert.Equal(new[] { true, true }, new[] { toolbar.tlbEdit.Enabled, toolbar.tlbDelete.Enabled });

                s.Call("EditFunction");
                // While editing, the comment is typed into the grid cell of the ticked item.
                items.GetRow(1).Cells["Comment"].Value = "کنترل شده";
                s.Call("SaveFunction");
                Assert.Equal("کنترل شده", Scalar("Select Comment From tblPersonnelMedicalHistory Where PersonnelId = " + id));

                s.Call("DeleteFunction");
                // The delete removes the person's history rows.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelMedicalHistory Where PersonnelId = " + id)));
            }
        }

        /// <summary>
        /// tblTraining rows carry no personnel number, so the courses of these tests are found by
        /// this institute name.
        /// </summary>
        private const string Institute = "آموزشگاه آزمون صفحه‌ها";

        /// <summary>The training course of the tests, with the people's training of it.</summary>
        private static void CleanTraining()
        {
            // The people's training rows go first, matched through the course Ids, because that
            // subquery works only while the courses still exist.
            Database.Execute("dbPersonnel", "Delete From tblPersonnelTraining Where Training In (Select Id From tblTraining Where InstituteName = '" + Institute + "')");
            Database.Execute("dbPersonnel", "Delete From tblTraining Where InstituteName = '" + Institute + "'");
        }

        private static void AddTraining()
        {
            // Inserts one course directly under the tests' institute name, for the person training
            // test to choose from.
            Database.Execute("dbPersonnel", "Insert Into tblTraining (TrainingCourse, Institute, InstituteName, StartDate) Values (5, 1, '" + Institute + "', '2021-01-10')");
        }

        [Fact]
        public void TrainingSavesACourseAndRefusesAnEmptyInstituteName()
        {
            // Only the course under the tests' institute name is removed. Other courses stay.
            CleanTraining();
            using (PersonnelScreen s = new PersonnelScreen("Training"))
            {
                s.Call("NewFunction");
                s.Choose("cmbTrainingCourse", "زبان انگلیسی");
                s.Choose("cmbInstitute", "دانشگاه تهران");
                s.Date("fdpStartDate", new DateTime(2021, 1, 10));
                // Everything but the institute name is filled, and msgEmpty shows at that box.
                s.Call("SaveFunction");
                Assert.Equal(Methods("msgEmpty"), s.Error("txtInstituteName"));

                // Filling the name with Institute lets the queries below, and CleanTraining, find
                // the row.
                s.Set("txtInstituteName", Institute);
                s.Set("txtTeacher", "دکتر امینی");
                s.Call("SaveFunction");
                Assert.Equal("دکتر امینی", Scalar("Select Teacher From tblTraining Where InstituteName = '" + Institute + "'"));
                // The training grid's current row is the saved course.
                Assert.Equal(Institute, Convert.ToString(s.Get<GridEX>("grdTraining").CurrentRow.Cells["InstituteName"].Value));

                s.Call("EditFunction");
                s.Set("txtComment", "دوره فشرده");
                s.Call("SaveFunction");
                Assert.Equal("دوره فشرده", Scalar("Select Comment From tblTraining Where InstituteName = '" + Institute + "'"));

                s.Call("DeleteFunction");
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblTraining Where InstituteName = '" + Institute + "'")));
            }
        }

        [Fact]
        public void PersonnelTrainingSavesACourseOfAPersonAndRefusesItTwice()
        {
            // The order matters: the person is removed, then any courses left under Institute with
            // their people's rows, and only then the fresh course and person are inserted.
            Clean(970009);
            CleanTraining();
            AddTraining();
            string id = AddPerson(970009);
            using (PersonnelScreen s = new PersonnelScreen("PersonnelTraining"))
            {
                s.Select("grdPersonnel", "PersonnelNumber", 970009);
                s.Call("NewFunction");
                MultiColumnCombo training = s.Get<MultiColumnCombo>("cmbTraining");
                // The multi-column combo is given the course Id read from the database, and it
                // then shows the course's description, not the Id.
                training.Value = Scalar("Select Id From tblTraining Where InstituteName = '" + Institute + "'");
                Assert.Equal("زبان انگلیسی", training.Text);
                s.Set("txtEvaluation", "خوب");
                s.Set("txtMark", "18");
                s.Call("SaveFunction");
                Assert.Equal("خوب", Scalar("Select Evaluation From tblPersonnelTraining Where PersonnelId = " + id));
                // The person's training grid lists the one saved course.
                Assert.Equal(1, s.Get<GridEX>("grdPersonnelTraining").RowCount);

                s.Call("NewFunction");
                // The same course for the same person again, which the save must refuse.
                training.Value = Scalar("Select Id From tblTraining Where InstituteName = '" + Institute + "'");
                s.Call("SaveFunction");
                Assert.Contains(s.Boxes.Texts, t => t.Contains(Methods("msgDoplicate")));
                // Cancel drops the refused record, so Edit below works on the saved course.
                s.Call("CancelFunction");

                s.Call("EditFunction");
                s.Set("txtEvaluation", "عالی");
                s.Call("SaveFunction");
                Assert.Equal("عالی", Scalar("Select Evaluation From tblPersonnelTraining Where PersonnelId = " + id));

                s.Call("DeleteFunction");
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelTraining Where PersonnelId = " + id)));
            }
            // Removes the course this test added, together with any training row of it.
            CleanTraining();
        }

        [Fact]
        public void TrainingNeedsSavesANeedAndRefusesItTwice()
        {
            // Removes the rows this test writes, as its own assertions read them back: Position 9
            // with course 9 or 10.
            Database.Execute("dbPersonnel", "Delete From tblTrainingNeeds Where Position = 9 And TrainingCourse In (9, 10)");
            using (PersonnelScreen s = new PersonnelScreen("TrainingNeeds"))
            {
                s.Call("NewFunction");
                s.Choose("cmbPosition", "منشی");
                s.Choose("cmbTrainingCourse", "مهارت های ارتباطی");
                s.Call("SaveFunction");
                // The chosen position and course are stored as numbers, 9 and 9 here.
                Assert.Equal(1L, Convert.ToInt64(Scalar("Select Count(*) From tblTrainingNeeds Where Position = 9 And TrainingCourse = 9")));
                // The grid shows the course's description and not its number. Every row is
                // checked, because other needs may be listed too.
                Assert.Contains(Enumerable.Range(0, s.Get<GridEX>("grdTrainingNeeds").RowCount), i => Convert.ToString(s.Get<GridEX>("grdTrainingNeeds").GetRow(i).Cells["TrainingCourse"].Value) == "مهارت های ارتباطی");

                s.Call("NewFunction");
                s.Choose("cmbPosition", "منشی");
                s.Choose("cmbTrainingCourse", "مهارت های ارتباطی");
                s.Call("SaveFunction");
                Assert.Contains(s.Boxes.Texts, t => t.Contains(Methods("msgDoplicate")));
                s.Call("CancelFunction");

                // Makes the saved need the current row, so Edit changes that need.
                s.Select("grdTrainingNeeds", "TrainingCourse", "مهارت های ارتباطی");
                s.Call("EditFunction");
                s.Choose("cmbTrainingCourse", "مدیریت کیفیت ISO 9001");
                s.Call("SaveFunction");
                // The edit stores the other course, 10, on the same position.
                Assert.Equal(1L, Convert.ToInt64(Scalar("Select Count(*) From tblTrainingNeeds Where Position = 9 And TrainingCourse = 10")));

                s.Call("DeleteFunction");
                // No Position 9 row is left, which also shows the edit replaced the course 9 row
                // instead of adding one.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblTrainingNeeds Where Position = 9")));
            }
        }

        [Fact]
        public void InsuranceSavesAPersonsInsuranceAndRefusesItTwice()
        {
            Clean(970010);
            string id = AddPerson(970010);
            using (PersonnelScreen s = new PersonnelScreen("Insurance"))
            {
                s.Select("grdPersonnel", "PersonnelNumber", 970010);
                s.Call("NewFunction");
                s.Choose("cmbInsurance", "سازمان تامین اجتماعی");
                s.Date("fdpRunDate", new DateTime(2023, 3, 21));
                s.Set("txtInsuranceNumber", "1234567");
                s.Choose("cmbInsuranceStatus", "فعال");
                s.Get<CheckBox>("chkMainInsurance").Checked = true;
                s.Call("SaveFunction");
                // The insurance number typed into the box is read back from tblPersonnelInsurance.
                Assert.Equal("1234567", Scalar("Select InsuranceNumber From tblPersonnelInsurance Where PersonnelId = " + id));

                // The same insurance, run date and status again, this time without a number.
                s.Call("NewFunction");
                s.Choose("cmbInsurance", "سازمان تامین اجتماعی");
                s.Date("fdpRunDate", new DateTime(2023, 3, 21));
                s.Choose("cmbInsuranceStatus", "فعال");
                s.Call("SaveFunction");
                Assert.Contains(s.Boxes.Texts, t => t.Contains(Methods("msgDoplicate")));
                s.Call("CancelFunction");
                // Only the first insurance stays for the person after the refused save.
                Assert.Equal(1L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelInsurance Where PersonnelId = " + id)));

                s.Call("EditFunction");
                s.Set("txtInsuranceNumber", "7654321");
                s.Call("SaveFunction");
                Assert.Equal("7654321", Scalar("Select InsuranceNumber From tblPersonnelInsurance Where PersonnelId = " + id));

                s.Call("DeleteFunction");
                // The delete removes the person's insurance.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelInsurance Where PersonnelId = " + id)));
            }
        }

        /// <summary>Removes the groups of this title (GroupType: 4 insurance, 1 time settings, 90 imports) with what they wrote.</summary>
        private static void CleanGroup(string title)
        {
            // The groups are found by title. The rows they wrote come first, matched on FilterId,
            // then the group's own detail rows, matched on the group's Id, and the title last,
            // since every subquery needs it.
            string groups = "(Select Id From tblGroupTitle Where Description = '" + title + "')";
            foreach (string table in new[] { "tblPersonnelInsurance", "tblPersonnelTimeTableSetting", "tblPersonnelTimeTable" })
                Database.Execute("dbPersonnel", "Delete From " + table + " Where FilterId In " + groups);
            foreach (string table in new[] { "tblGroupInsuranceDetail", "tblGroupTimeTableSettingDetail", "tblImportTimeTableDetail", "tblImportTimeTableTitle", "tblGroupFilter" })
                Database.Execute("dbPersonnel", "Delete From " + table + " Where Id In " + groups);
            Database.Execute("dbPersonnel", "Delete From tblGroupTitle Where Description = '" + title + "'");
        }

        /// <summary>A filter row "personnel number = number" as BaseTools.Filter's Add writes it.</summary>
        private static void FilterOnNumber(BaseTools.Filter filter, long number)
        {
            // The columns are filled by position, so they must follow the filter grid's column
            // order. The number is written into two of them.
            filter.grdFilter.AddItem("", 1, "شماره پرسنلی", 1, "=", number.ToString(), number.ToString(), "", 1, "و", 1, "", false);
        }

        [Fact]
        public void GroupInsuranceInsuresThePeopleItsFilterChooses()
        {
            // A title of its own, so the cleanup removes only this test's group.
            const string title = "بیمه گروهی آزمون صفحه‌ها";
            // Removes any group left under the title, with the insurance rows it gave, before the
            // person is recreated.
            CleanGroup(title);
            Clean(970011);
            string id = AddPerson(970011);
            using (PersonnelScreen s = new PersonnelScreen("GroupInsurance"))
            {
                s.Call("NewFunction");
                s.Choose("cmbInsurance", "بیمه سلامت ایران");
                s.Choose("cmbInsuranceStatus", "فعال");
                s.Date("fdpRunDate", new DateTime(2023, 4, 21));
                s.Call("SaveFunction");
                // A save without a title is refused, and msgEmpty shows at the Description box of
                // the group title control.
                Assert.Equal(Methods("msgEmpty"), s.Error(s.Get<BaseTools.GroupTitle>("gptTitle").Description));
                // No group title was written by the refused save.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblGroupTitle Where Description = '" + title + "'")));

                s.Get<BaseTools.GroupTitle>("gptTitle").Description.Text = title;
                // The filter chooses only person 970011, so only that person is insured.
                FilterOnNumber(s.Get<BaseTools.Filter>("fltGroupInsure"), 970011);
                s.Call("SaveFunction");
                // The person now has an insurance row, stored with the number 2 for the insurance
                // chosen.
                Assert.Equal(2L, Convert.ToInt64(Scalar("Select Insurance From tblPersonnelInsurance Where PersonnelId = " + id)));
                // The group grid's current row is the saved group.
                Assert.Equal(title, Convert.ToString(s.Get<GridEX>("grdGroupInsurance").CurrentRow.Cells["Description"].Value));

                s.Call("DeleteFunction");
                // Deleting the group also removes the insurance it gave the person, and the
                // group's title.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelInsurance Where PersonnelId = " + id)));
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblGroupTitle Where Description = '" + title + "'")));
            }
        }

        [Fact]
        public void TimesTablesSavesAMonthsTimesAndRefusesAnEmptySheet()
        {
            Clean(970012);
            string id = AddPerson(970012);
            using (PersonnelScreen s = new PersonnelScreen("TimesTables"))
            {
                s.Select("grdPersonnel", "PersonnelNumber", 970012);
                s.Call("NewFunction");
                s.Date("fdpRunDate", new DateTime(2023, 5, 22));
                // New keeps the lines of the sheet last shown (the screen opens on the first person):
                // the user removes them.
                GridEX times = s.Get<GridEX>("grdTimes");
                // Clearing all lines leaves a sheet with no items, which the save must refuse.
                times.ClearItems();
                s.Call("SaveFunction");
                // The msgTimeItems error shows at the times grid, not in a box.
                Assert.Equal(Strings("msgTimeItems"), s.Error("grdTimes"));

                // Two lines typed on the grid's new-row line; the chosen person stays chosen.
                Screen.Type(times, -1, "TimeItem", "اضافه کار");
                // Row -1 is the grid's new-row line. The next call writes the time into the line
                // just added, row 0, and the second pair does the same for row 1.
                Screen.Type(times, 0, "Time", "00:012:30");
                Screen.Type(times, -1, "TimeItem", "غیبت");
                Screen.Type(times, 1, "Time", "01:000:00");
                // Typing into the times grid must not move the current row of the people's grid,
                // since the sheet is saved for that person.
                Assert.Equal("970012", Convert.ToString(s.Get<GridEX>("grdPersonnel").CurrentRow.Cells["PersonnelNumber"].Value));
                s.Call("SaveFunction");
                // The first line's time is read back under PayItem 21. The second line, under
                // PayItem 31, carries the sheet's run date.
                Assert.Equal("00:012:30", Scalar("Select Time From tblPersonnelTimeTable Where PayItem = 21 And PersonnelId = " + id));
                Assert.Equal(new DateTime(2023, 5, 22), Convert.ToDateTime(Scalar("Select RunDate From tblPersonnelTimeTable Where PayItem = 31 And PersonnelId = " + id)));
                Assert.Equal(1, s.Get<GridEX>("grdTimesTables").RowCount);
                // After the save, the saved line shows its item's description again.
                Assert.Equal("اضافه کار", times.GetRow(0).Cells["TimeItem"].Text);

                s.Call("EditFunction");
                // While editing, the time is changed in the grid cell of the first line.
                times.GetRow(0).Cells["Time"].Value = "00:020:00";
                s.Call("SaveFunction");
                Assert.Equal("00:020:00", Scalar("Select Time From tblPersonnelTimeTable Where PayItem = 21 And PersonnelId = " + id));

                s.Call("DeleteFunction");
                // The delete removes every line of the person's sheet.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelTimeTable Where PersonnelId = " + id)));
            }
        }

        [Fact]
        public void TimesTablesSettingSavesAPersonsWorkTimesAndRefusesABadHour()
        {
            Clean(970013);
            string id = AddPerson(970013);
            using (PersonnelScreen s = new PersonnelScreen("TimesTablesSetting"))
            {
                s.Select("grdPersonnel", "PersonnelNumber", 970013);
                s.Call("NewFunction");
                s.Date("fdpRunDate", new DateTime(2023, 3, 21));
                s.Set("txtMonthlyWorkTimes", "176");
                // An hour of 25 is more than a day holds, and Warning16 shows at the daily box.
                s.Set("txtDailyWorkTimes", "25:00");
                s.Call("SaveFunction");
                Assert.Equal(Strings("Warning16"), s.Error("txtDailyWorkTimes"));

                s.Set("txtDailyWorkTimes", "07:20");
                s.Call("SaveFunction");
                // The daily time is stored as the text typed, "07:20".
                Assert.Equal("07:20", Scalar("Select DailyWorkTimes From tblPersonnelTimeTableSetting Where PersonnelId = " + id));
                // The setting grid lists the person's one setting.
                Assert.Equal(1, s.Get<GridEX>("grdTimesTablesSetting").RowCount);

                s.Call("EditFunction");
                s.Set("txtDailyWorkTimes", "08:00");
                s.Call("SaveFunction");
                // The edit replaces the stored text with "08:00".
                Assert.Equal("08:00", Scalar("Select DailyWorkTimes From tblPersonnelTimeTableSetting Where PersonnelId = " + id));

                s.Call("DeleteFunction");
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelTimeTableSetting Where PersonnelId = " + id)));
            }
        }

        [Fact]
        public void GroupTimesTablesSettingSetsTheWorkTimesOfThePeopleItsFilterChooses()
        {
            const string title = "تنظیم کارکرد آزمون صفحه‌ها";
            // The group title, and what it wrote, are removed before the person is recreated.
            CleanGroup(title);
            Clean(970014);
            string id = AddPerson(970014);
            using (PersonnelScreen s = new PersonnelScreen("GroupTimesTablesSetting"))
            {
                s.Call("NewFunction");
                s.Get<BaseTools.GroupTitle>("gptTitle").Description.Text = title;
                // The filter chooses only 970014, so the setting lands on that person alone.
                FilterOnNumber(s.Get<BaseTools.Filter>("fltGroupFilter"), 970014);
                s.Date("fdpRunDate", new DateTime(2023, 6, 22));
                s.Set("txtMonthlyWorkTimes", "180");
                s.Set("txtDailyWorkTimes", "07:30");
                s.Call("SaveFunction");
                // Saving the group writes a work-time setting row for each person the filter
                // chooses.
                Assert.Equal("07:30", Scalar("Select DailyWorkTimes From tblPersonnelTimeTableSetting Where PersonnelId = " + id));
                Assert.Equal(title, Convert.ToString(s.Get<GridEX>("grdGroupTimesTablesSetting").CurrentRow.Cells["Description"].Value));

                s.Call("EditFunction");
                s.Set("txtDailyWorkTimes", "06:45");
                s.Call("SaveFunction");
                // Editing the group rewrites the chosen person's daily time as well.
                Assert.Equal("06:45", Scalar("Select DailyWorkTimes From tblPersonnelTimeTableSetting Where PersonnelId = " + id));

                s.Call("DeleteFunction");
                // The delete removes the setting row the group wrote for the person.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelTimeTableSetting Where PersonnelId = " + id)));
            }
        }

        [Fact]
        public void ImportTimesTablesReadsTheSampleFileIntoThePeoplesTimes()
        {
            const string title = "ورود کارکرد آزمون صفحه‌ها";
            CleanGroup(title);
            // Both numbers are in the sample file, so both people are recreated before the import.
            Clean(970015, 970016);
            string first = AddPerson(970015);
            string second = AddPerson(970016, "حسن", "رحیمی");
            // The sample is found from the test assembly's folder, two levels up, under
            // Database/samples.
            string sample = Path.Combine(Path.GetDirectoryName(typeof(PersonnelScreenTests).Assembly.Location), "..", "..", "Database", "samples", "TimesTables.txt");
            using (PersonnelScreen s = new PersonnelScreen("ImportTimesTables"))
            {
                s.Call("NewFunction");
                s.Get<BaseTools.GroupTitle>("gptTitle").Description.Text = title;
                s.Date("fdpRunDate", new DateTime(2023, 7, 23));
                // The C# literal "\\n" is the two characters backslash and n, typed as the user
                // would type the separator, not a line break.
                s.Set("txtLineSeparator", "\\n");
                s.Set("txtFilePath", Path.GetFullPath(sample));
                // The screen is given both the file's path and its whole text.
                s.Set("txtFile", File.ReadAllText(sample));
                // The layout as btnAdd adds it: the personnel number, then overtime and absence.
                foreach (object[] field in new[] { new object[] { "0", "6", "شماره پرسنلی", "" }, new object[] { "7", "8", "اضافه کار", "DD:HH:MM" }, new object[] { "16", "8", "غیبت", "DD:HH:MM" } })
                {
                    s.Set("txtStart", (string)field[0]);
                    s.Set("txtLength", (string)field[1]);
                    s.Choose("cmbEqual", (string)field[2]);
                    s.Set("txtFormat", (string)field[3]);
                    // The button's handler is called by name, with the form as sender, so every
                    // field is added as a click would add it.
                    s.Call("btnAdd_Click", s.Form, EventArgs.Empty);
                }
                s.Call("SaveFunction");
                Assert.Equal("00:012:30", Scalar("Select Time From tblPersonnelTimeTable Where PayItem = 21 And PersonnelId = " + first));
                Assert.Equal("01:000:00", Scalar("Select Time From tblPersonnelTimeTable Where PayItem = 31 And PersonnelId = " + first));
                Assert.Equal("00:005:00", Scalar("Select Time From tblPersonnelTimeTable Where PayItem = 21 And PersonnelId = " + second));
                // The second person gets no PayItem 31 row; only their PayItem 21 time is
                // imported.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelTimeTable Where PayItem = 31 And PersonnelId = " + second)));
                // The import grid's current row is the saved import.
                Assert.Equal(title, Convert.ToString(s.Get<GridEX>("grdImportTimesTables").CurrentRow.Cells["Description"].Value));

                s.Call("DeleteFunction");
                // Deleting the import removes the times it wrote for both people.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelTimeTable Where PersonnelId In (" + first + ", " + second + ")")));
            }
        }

        [Fact]
        public void ReportsOpenOnTheCallersNodeSaveAReportAndShowItsData()
        {
            const string title = "گزارش آزمون صفحه‌ها";
            // Only the title is deleted here. Rows in tblGroupFilter are matched by the title's
            // Id, so an old filter left without a title cannot be counted for a new Id.
            Database.Execute("dbPersonnel", "Delete From tblGroupTitle Where Description = '" + title + "'");
            Clean(970017);
            AddPerson(970017, "ناصر", "کاظمی");
            using (PersonnelScreen s = new PersonnelScreen("PersonnelIdentification"))
            {
                // Print on a screen opens the reports screen in a tab, and the tab's Tag holds
                // that form.
                s.Call("PreviewFunction");
                Form reports = (Form)s.Tab("PersonnelReports").Tag;
                // The tree is reached through the form's public treeview property by reflection,
                // since the form's type is used only through Form.
                TreeView tree = (TreeView)reports.GetType().GetProperty("treeview").GetValue(reports, null);
                Assert.Equal("PersonnelIdentification", tree.SelectedNode.Name);
                // The node's text is the string table entry of its name.
                Assert.Equal(Strings("PersonnelIdentification"), tree.SelectedNode.Text);
                // A visit to the employment statement, whose own template the report then leaves.
                TreeNode identification = tree.SelectedNode;
                // Selecting another node and coming back loads the identification report again.
                tree.SelectedNode = tree.Nodes["Statements"].Nodes["EmploymentStatement"];
                tree.SelectedNode = identification;

                // The report editor sits in a non-public field of the reports form.
                BaseTools.Report editor = (BaseTools.Report)reports.GetType().GetField("rptReports", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reports);
                // Calls a public function of the reports form by name, then lets pending window
                // messages run so the form has finished before the next step.
                Action<string> call = name => { reports.GetType().GetMethod(name).Invoke(reports, null); Application.DoEvents(); };
                call("NewFunction");
                editor.Description.Text = title;
                editor.Title.Text = "فهرست پرسنل";
                // Two rows as the editor's Add writes them: the personnel number shown and equal to
                // 970017, and the name shown.
                editor.grdFilter.AddItem("", 1, "شماره پرسنلی", 1, "=", "970017", "970017", null, "", "", (short)1, true, false, null, "",
                    "4", "PersonnelNumber", "", "", false, "", "", "False");
                editor.grdFilter.AddItem("", 2, "نام", null, "", null, "", null, "", "", (short)2, true, false, null, "",
                    "1", "Name", "", "", false, "", "", "False");
                call("SaveFunction");
                // The save wrote the report as a group of GroupType 6 with its two filter rows.
                Assert.Equal(2L, Convert.ToInt64(Scalar("Select Count(*) From tblGroupFilter Where Id = (Select Id From tblGroupTitle Where Description = '" + title + "' And GroupType = 6)")));
                // The reports grid's current row is the saved report.
                Assert.Equal(title, Convert.ToString(((GridEX)reports.GetType().GetProperty("grid").GetValue(reports, null)).CurrentRow.Cells["Description"].Value));

                call("PreviewFunction");
                // Preview from the reports form opens the view in its own tab.
                Form view = (Form)s.Tab("PersonnelReportView").Tag;
                // The StiReport is taken from the preview control, a non-public field of the view
                // form.
                Stimulsoft.Report.StiReport report = ((Stimulsoft.Report.Render.StiPreviewControl)view.GetType()
                    .GetField("stiPreviewControl1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view)).Report;
                // StiReport's non-public Tables property holds the report's data tables. The one
                // named Report is the data shown.
                System.Data.DataTable data = ((System.Collections.Generic.IList<System.Data.DataTable>)report.GetType()
                    .GetProperty("Tables", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report, null)).Single(t => t.TableName == "Report");
                // The filter on 970017 leaves exactly one person.
                Assert.Equal(1, data.Rows.Count);
                // The data column is named by the field's description, and it holds the person's
                // name.
                Assert.Equal("ناصر", data.Rows[0]["نام"]);

                call("DeleteFunction");
                // Deleting the report removes its group title.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblGroupTitle Where Description = '" + title + "'")));
            }
        }

        [Fact]
        public void PersonnelIdentificationRefusesAnEmptyNameAShortNationalNumberADuplicateAndOneOverTheLimit()
        {
            // 970018 exists so its number can be a duplicate. 970019 is the number the refused
            // saves must not write.
            Clean(970018, 970019);
            AddPerson(970018);
            using (PersonnelScreen s = new PersonnelScreen("PersonnelIdentification"))
            {
                s.Call("NewFunction");
                // New proposes one more than the largest personnel number in tblPersonnel: with
                // 970018 the largest, it would show 970019.
                Assert.Equal(Convert.ToInt64(Scalar("Select Max(PersonnelNumber) From tblPersonnel")) + 1, Convert.ToInt64(s.Get<NumericEditBox>("txtPersonnelNumber").Value));
                s.Set("txtPersonnelNumber", "970019");
                s.Set("txtLastName", "کریمی");
                s.Set("txtFatherName", "حسن");
                s.Set("txtIdentificationNumber", "4321");
                // A national number of five digits is refused.
                s.Set("txtNationalNumber", "12345");
                s.Choose("cmbSex", "مرد");
                s.Call("SaveFunction");
                Assert.Equal(Methods("msgEmpty"), s.Error("txtName"));
                // One save reports both errors, the empty name and the short national number, each
                // at its own field.
                Assert.Equal(Strings("msgNationalNumber"), s.Error("txtNationalNumber"));
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnel Where PersonnelNumber = 970019")));

                s.Set("txtName", "علی");
                s.Set("txtNationalNumber", "0012345678");
                // Now every field passes and only the duplicate number, 970018, is left to be
                // refused.
                s.Set("txtPersonnelNumber", "970018");
                s.Call("SaveFunction");
                // The duplicate is reported in a message box.
                Assert.Contains(s.Boxes.Texts, t => t.Contains(Methods("msgDoplicate")));

                // The edition's limit: the grid already holds as many people as it allows.
                PersonnelManagementDatabase.mLimitationCount = s.Get<GridEX>("grdPersonnel").RowCount;
                s.Set("txtPersonnelNumber", "970019");
                s.Call("SaveFunction");
                // At the limit the save is refused with the LimitationCount message, and no row is
                // written.
                Assert.Contains(s.Boxes.Texts, t => t.Contains(Strings("LimitationCount")));
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnel Where PersonnelNumber = 970019")));

                PersonnelManagementDatabase.mLimitationCount = 0;
                // With the value back at 0 the same fields save.
                s.Call("SaveFunction");
                Assert.Equal("علی", Scalar("Select Name From tblPersonnel Where PersonnelNumber = 970019"));
            }
            // Both people are removed again after the test.
            Clean(970018, 970019);
        }

        [Fact]
        public void EveryScreensPrintOpensTheReportsOnItsNodeItsCloseClosesItAndEveryReportReadsItsView()
        {
            // Each pair gives a screen's key and the report node its Print must select. Some
            // screens share a node, such as the two insurance screens.
            string[][] screens =
            {
                new[] { "PersonnelIdentification", "PersonnelIdentification" }, new[] { "PersonnelAdditional", "PersonnelAdditional" },
                new[] { "PersonnelAddress", "Address" }, new[] { "Relationships", "Relationships" }, new[] { "JobHistory", "JobHistory" },
                new[] { "Education", "Education" }, new[] { "Interview", "Interview" }, new[] { "PersonnelMedicalHistory", "MedicalHistory" },
                new[] { "Training", "Training" }, new[] { "PersonnelTraining", "PersonnelTraining" }, new[] { "TrainingNeeds", "TrainingNeeds" },
                new[] { "Insurance", "Insurance" }, new[] { "GroupInsurance", "Insurance" }, new[] { "TimesTables", "TimesTables" },
                new[] { "TimesTablesSetting", "TimeTableSetting" }, new[] { "GroupTimesTablesSetting", "TimeTableSetting" },
                new[] { "ImportTimesTables", "TimesTables" }
            };
            foreach (string[] screen in screens)
                using (PersonnelScreen s = new PersonnelScreen(screen[0]))
                {
                    s.Call("PreviewFunction");
                    Form reports = (Form)s.Tab("PersonnelReports").Tag;
                    // The node selected in the reports tree is the one this screen maps to.
                    Assert.Equal(screen[1], ((TreeView)reports.GetType().GetProperty("treeview").GetValue(reports, null)).SelectedNode.Name);
                    s.Call("CloseFunction");
                    // After Close, no tab is left under the screen's key.
                    Assert.Null(s.Tab(screen[0]));
                    // Neither opening the reports nor closing the screen showed a message box.
                    Assert.Empty(s.Boxes.Texts);
                }

            // Opens the reports screen on its own, to run a report of every node.
            using (PersonnelScreen s = new PersonnelScreen("PersonnelReports"))
            {
                TreeView tree = (TreeView)s.Form.GetType().GetProperty("treeview").GetValue(s.Form, null);
                BaseTools.Report editor = s.Get<BaseTools.Report>("rptReports");
                // Selects every child of each top-level node, collected into a list first. The
                // top-level nodes themselves are not selected.
                foreach (TreeNode node in tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).ToList())
                {
                    tree.SelectedNode = node;
                    Application.DoEvents();
                    // Every node's text is the string table entry named by the node's Name.
                    Assert.Equal(Strings(node.Name), node.Text);
                    // The report of the group's first field, shown: its view answers.
                    System.Data.DataRow field = ((System.Data.DataSet)typeof(BaseTools.Report).GetField("ds", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(editor)).Tables[0].Select("FilterGroup=" + s.Get<byte>("FilterGroup") + " And Id=1")[0];
                    // The filter grid is emptied first, so each report holds only this one shown
                    // field.
                    editor.grdFilter.ClearItems();
                    editor.grdFilter.AddItem("", 1, field["FarsiDescription"], null, "", null, "", null, "", "", (short)1, true, false, null, "",
                        Convert.ToString(field["FieldType"]), field["Field"], field["TableName"], "", false, "", "", "False");
                    // The connection string is the one the screen factory set.
                    string connection = PersonnelManagementDatabase.ConnectionString;
                    // Builds the select from the form's current tableName and FieldName and
                    // creates the report without showing it.
                    Stimulsoft.Report.StiReport report = editor.CreateReport(connection, editor.CreateSelect(connection, s.Get<string>("tableName"), s.Get<string[]>("FieldName")), "", null);
                    Assert.True(((System.Collections.Generic.IList<System.Data.DataTable>)report.GetType().GetProperty("Tables", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(report, null)).Any(t => t.TableName == "Report"), node.Name);
                    // No node's report showed a message box.
                    Assert.Empty(s.Boxes.Texts);
                }
            }
        }
    }
}
