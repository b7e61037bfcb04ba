/*
 * Integration tests that drive the PersonnelManagementBll business classes against a live
 * dbPersonnel database, one Fact per area. Each test first calls Clean on its own personnel
 * numbers so an earlier run's rows cannot collide. It then inserts, fetches and updates through
 * the classes, mostly between Open and BaseClient.CloseConnection inside try/finally, so a failed
 * assertion still closes the shared connection. Results are checked through Fetch and through
 * Scalar queries on a separate connection. Deletes run after the shared connection is closed,
 * inside a MessageBoxes scope built with answerYes: true, and texts the classes show are checked
 * through that scope's Texts.
 */
using System;
using System.Data;
using System.Linq;
using BaseInformationManagementBll;
using PersonnelManagementBll;
using PersonnelManagementBll.GroupStatement;
using PersonnelManagementBll.Medical;
using PersonnelManagementBll.Personnel;
using PersonnelManagementBll.Statement;
using PersonnelManagementBll.TimeTable;
using PersonnelManagementBll.Training;
using Xunit;
using BaseClient = BaseTools.SqlClient;

namespace Payroll.Tests
{
    /// <summary>
    /// PersonnelManagementBll's classes against dbPersonnel, one test an area. Each test owns personnel numbers of
    /// its own (9500xx) and first removes what an earlier run left of them. Methods that open the
    /// shared connection themselves (the deletes, CPersonnelAdditional) run while it is closed,
    /// as the screens call them.
    /// </summary>
    public class PersonnelTests
    {
        /// <summary>
        /// The dbPersonnel connection string. The constructor hands it to
        /// PersonnelManagementDatabase, Open uses it for the shared BaseClient connection, and
        /// every Scalar query uses it.
        /// </summary>
        private static readonly string Personnel = Database.ConnectionString("dbPersonnel");

        /// <summary>
        /// Tables whose rows point to a person through PersonnelId. Clean empties them in the order
        /// written here, for example tblPersonnelLoanDetail before tblPersonnelLoan.
        /// tblPersonnelStatement is left out because Clean appends it after its values are gone.
        /// </summary>
        private static readonly string[] PersonnelTables =
        {
            "tblPersonnelAddress", "tblPersonnelRelation", "tblPersonnelJobHistory", "tblPersonnelEducation",
            "tblPersonnelInterview", "tblPersonnelAdditional", "tblPersonnelMedicalHistory", "tblPersonnelInsurance",
            "tblPersonnelLoanDetail", "tblPersonnelLoan", "tblPersonnelTimeTableSetting", "tblPersonnelTimeTable",
            "tblPersonnelTraining", "tblTrainingRequest"
        };

        /// <summary>
        /// xUnit creates a new instance for every Fact, so this connection string is set again
        /// before each test runs.
        /// </summary>
        public PersonnelTests()
        {
            PersonnelManagementDatabase.ConnectionString = Personnel;
        }

        /// <summary>Removes the people of these personnel numbers with everything they own.</summary>
        private static void Clean(params long[] numbers)
        {
            // The person Ids are selected by a subquery text rather than read once. Clean(950081,
            // 950082) yields "(Select Id From tblPersonnel Where PersonnelNumber In
            // (950081,950082))", and every delete below embeds it.
            string people = "(Select Id From tblPersonnel Where PersonnelNumber In (" + string.Join(",", numbers) + "))";
            // Statement values are reached only through their statement's Id. They go first, while
            // tblPersonnelStatement still holds the rows that tie them to the person.
            Database.Execute("dbPersonnel", "Delete From tblPersonnelStatementValues Where Id In " +
                "(Select Id From tblPersonnelStatement Where PersonnelId In " + people + ")");
            // The per-person tables are emptied in list order, and tblPersonnelStatement comes
            // last among them. All of this runs before the people themselves are removed, because
            // the subquery needs the tblPersonnel rows to find the Ids.
            foreach (string table in PersonnelTables.Concat(new[] { "tblPersonnelStatement" }))
                Database.Execute("dbPersonnel", "Delete From " + table + " Where PersonnelId In " + people);
            // The people go last, once nothing selected through the subquery is left.
            Database.Execute("dbPersonnel", "Delete From tblPersonnel Where PersonnelNumber In (" + string.Join(",", numbers) + ")");
        }

        /// <summary>
        /// Opens its own connection instead of the shared BaseClient one, so it works whether the
        /// shared connection is open or closed. It returns the first column of the first row, as
        /// ExecuteScalar does: null when no row comes back and DBNull.Value for a null column.
        /// </summary>
        private static object Scalar(string sql)
        {
            // The using block disposes the connection after the scalar is read, so each call
            // leaves no connection behind.
            using (SqlConnection con = new SqlConnection(Personnel))
            {
                con.Open();
                return new SqlCommand(sql, con).ExecuteScalar();
            }
        }

        /// <summary>Inserts a person over the open shared connection and returns the Id.</summary>
        private static string AddPerson(long number, string name, string lastName)
        {
            // Sex "1" is the only lookup set. Insert runs over the shared connection, which the
            // caller must already have opened.
            Assert.True(new CPersonnel { PersonnelNumber = number.ToString(), Name = name, LastName = lastName, Sex = "1" }.Insert());
            // Insert reports only success, so the new Id is read back by number. As text, it is
            // the form the tests put into EditId and into where clauses.
            return Convert.ToString(Scalar("Select Id From tblPersonnel Where PersonnelNumber = " + number));
        }

        private static void Open()
        {
            // Opens the shared connection that most Insert, Fetch and Update calls below expect to
            // find open.
            BaseClient.OpenConnection(Personnel);
        }

        [Fact]
        public void PersonIsInsertedFetchedUpdatedCopiedAndDeletedAndADuplicateNumberIsRefused()
        {
            // Clears local rows for this test's number.
            Clean(950001);
            // The data center database keeps its own tblPersonnel, so that copy is cleared too
            // before PersonnelDataCenter inserts it again.
            Database.Execute("dbPersonnelDataCenter", "Delete From tblPersonnel Where PersonnelNumber = 950001");
            CPersonnel person = new CPersonnel
            {
                PersonnelNumber = "950001", Name = "علی", LastName = "رضایی", FatherName = "محمد", IdentificationNumber = "1234",
                NationalNumber = "0012345678", BirthDate = new DateTime(1985, 3, 21), BirthPlace = "1", Sex = "1", Marriage = "2",
                Picture = new byte[] { 1, 2, 3 }
            };
            string id;
            Open();
            try
            {
                // Inserts the full record, including the picture bytes, over the shared
                // connection.
                Assert.True(person.Insert());
                // The Id is read back so the update, the data center copy and the delete can
                // address the row.
                id = Convert.ToString(Scalar("Select Id From tblPersonnel Where PersonnelNumber = 950001"));
                // The parameterless Fetch returns the whole list, so the new person is picked out
                // by number.
                CPersonnel listed = person.Fetch().Cast<CPersonnel>().Single(p => p.PersonnelNumber == "950001");
                // The list turns codes into texts: Sex "1", BirthPlace "1" and Marriage "2" come
                // back as the names expected here, not as the codes stored.
                Assert.Equal(new[] { id, "علی", "مرد", "تهران", "متاهل" }, new[] { listed.Id, listed.Name, listed.Sex, listed.BirthPlace, listed.Marriage });
                // The status text is accepted in either of two language forms, since the list may
                // show either.
                Assert.Contains(listed.PersonnelStatus, new[] { "Active", "فعال" });

                // A MessageBoxes scope collects the texts shown during the duplicate attempt.
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    // Another person with an already used PersonnelNumber is refused, so Insert
                    // returns false.
                    Assert.False(new CPersonnel { PersonnelNumber = "950001", Name = "حسن", LastName = "کریمی" }.Insert());
                    // The refusal is matched against the msgDoplicate resource text, not a
                    // literal, so it holds for whichever resource culture is loaded.
                    Assert.Contains(boxes.Texts, t => t.Contains(BaseClient.rm.GetString("msgDoplicate")));
                }

                person.Name = "علیرضا";
                // An empty Marriage is written on update and expected to read back as an empty
                // string.
                person.Marriage = "";
                // EditId[0] carries the Id of the row that Update changes. It is set before the
                // call, not taken from the field values.
                person.EditId[0] = id;
                Assert.True(person.Update());
                // Fetch(id) returns one CPersonnel with raw codes, unlike the list: Sex reads back
                // as "1", not as its text.
                CPersonnel read = new CPersonnel().Fetch(id);
                Assert.Equal(new[] { "علیرضا", "1", "", "0012345678" }, new[] { read.Name, read.Sex, read.Marriage, read.NationalNumber });
                // The birth date round-trips unchanged through insert and update.
                Assert.Equal(new DateTime(1985, 3, 21), read.BirthDate);
                // The picture bytes survive the update as well, since Update was called with
                // Picture still set.
                Assert.Equal(new byte[] { 1, 2, 3 }, read.Picture);
            }
            finally
            {
                // The shared connection is closed here even if an assertion above failed, so the
                // next steps and tests start with it closed.
                BaseClient.CloseConnection();
            }

            // The data center's copy, under the local Id (the latest person).
            PersonnelManagementDatabase.ConnectionStringForDataCenter = Database.ConnectionString("dbPersonnelDataCenter");
            // The data center copy is written while the shared connection is closed.
            PersonnelDataCenter center = new PersonnelDataCenter { PersonnelNumber = "950001", Name = "علیرضا", LastName = "رضایی" };
            Assert.True(center.Insert());
            // The data center row is addressed by the local Id, though the check below finds it by
            // PersonnelNumber.
            center.EditId[0] = id;
            center.FatherName = "محمدعلی";
            Assert.True(center.Update());
            // A direct connection to the data center reads FatherName, so the check does not
            // depend on the class's own fetch.
            using (SqlConnection con = new SqlConnection(Database.ConnectionString("dbPersonnelDataCenter")))
            {
                con.Open();
                Assert.Equal("محمدعلی", new SqlCommand("Select FatherName From tblPersonnel Where PersonnelNumber = 950001", con).ExecuteScalar());
            }
            // EditId is set again before each call rather than trusted to survive the previous
            // one.
            center.EditId[0] = id;
            Assert.True(center.Delete());

            // The person's delete runs inside a scope built with answerYes: true.
            using (new MessageBoxes(answerYes: true))
            {
                person.EditId[0] = id;
                Assert.True(person.Delete());
            }
            // A zero count shows the tblPersonnel row itself is gone.
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnel Where PersonnelNumber = 950001")));
        }

        [Fact]
        public void AdditionalInformationSendsEmptyLookupsAsNull()
        {
            // Only local rows are cleared, since this test never touches the data center.
            Clean(950002);
            Open();
            string id;
            try
            {
                id = AddPerson(950002, "رضا", "محمدی");
            }
            finally
            {
                // The connection is closed before CPersonnelAdditional runs, because that class
                // opens the shared connection itself.
                BaseClient.CloseConnection();
            }
            CPersonnelAdditional additional = new CPersonnelAdditional
            {
                HairColor = "1", EyeColor = "", Military = "1", MilitaryPlace = "تهران", Weight = "075.50", Tall = "", GuaranteeValue = "",
                GuaranteeName = "حسین", Language = "1"
            };
            // EditId[0] is the person's Id, so the additional row is keyed by person rather than
            // by an Id of its own.
            additional.EditId[0] = id;
            Assert.True(additional.Insert());
            // An empty lookup code is stored as NULL.
            Assert.Equal(DBNull.Value, Scalar("Select EyeColor From tblPersonnelAdditional Where PersonnelId = " + id));
            // An empty numeric field is stored as 0 instead of NULL, unlike the lookup above.
            Assert.Equal(0, Convert.ToInt32(Scalar("Select Tall From tblPersonnelAdditional Where PersonnelId = " + id)));

            // Sets a lookup value that was empty before, so the update must replace the stored
            // NULL.
            additional.EyeColor = "6";
            additional.EditId[0] = id;
            Assert.True(additional.Update());
            // Fetch, unlike Insert and Update here, needs the shared connection opened by the
            // caller.
            Open();
            try
            {
                // Fetch(id) returns a list, which holds exactly one row for this person.
                CPersonnelAdditional read = additional.Fetch(id).Cast<CPersonnelAdditional>().Single();
                // Weight keeps its text form "075.50" with the leading zero. SkinColor, never set,
                // reads back as an empty string.
                Assert.Equal(new[] { "1", "6", "075.50", "حسین", "" }, new[] { read.HairColor, read.EyeColor, read.Weight, read.GuaranteeName, read.SkinColor });
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            using (new MessageBoxes(answerYes: true))
            {
                additional.EditId[0] = id;
                // The delete is keyed by the person's Id through EditId[0].
                Assert.True(additional.Delete());
            }
        }

        [Fact]
        public void AddressIsInsertedFetchedUpdatedAndDeletedAndKeepsItsPersonFromDeletion()
        {
            Clean(950011);
            CAddress address;
            string id, addressId;
            Open();
            try
            {
                // The person is created inside the same open block as the address that refers to
                // it.
                id = AddPerson(950011, "زهرا", "حسینی");
                address = new CAddress
                {
                    PersonnelId = id, Housing = "2", Address = "تهران، خیابان آزادی، پلاک ۱۲", PostCode = "1345678901",
                    HomePhone = "021-66001122", Mobile = "0912-1234567", E_Mail = "z.hosseini@example.ir"
                };
                // The address row is inserted under PersonnelId, which must name an existing
                // person.
                Assert.True(address.Insert());
                CAddress read = address.Fetch(id).Cast<CAddress>().Single();
                // Housing "2" comes back as its text, while PostCode and Mobile return as entered.
                Assert.Equal(new[] { "استیجاری", "1345678901", "0912-1234567" }, new[] { read.Housing, read.PostCode, read.Mobile });
                // The address row's own Id comes from the fetch, and the update and delete address
                // it by that Id.
                addressId = read.Id;

                address.EditId[0] = addressId;
                // Housing is emptied to check that an empty lookup reads back as an empty string.
                address.Housing = "";
                address.PostCode = "1345678902";
                Assert.True(address.Update());
                read = address.Fetch(id).Cast<CAddress>().Single();
                Assert.Equal(new[] { "", "1345678902" }, new[] { read.Housing, read.PostCode });
            }
            finally
            {
                BaseClient.CloseConnection();
            }

            // The deletes run with the shared connection closed.
            using (MessageBoxes boxes = new MessageBoxes(answerYes: true))
            {
                CPersonnel person = new CPersonnel();
                person.EditId[0] = id;
                // A person who still has an address is refused deletion.
                Assert.False(person.Delete());
                // The refusal text names the address table of the person, which is how the
                // blocking data is reported.
                Assert.Contains(boxes.Texts, t => t.Contains("نشانی پرسنل"));

                // Once the address is deleted, nothing of this area is left for the person.
                address.EditId[0] = addressId;
                Assert.True(address.Delete());
            }
            // The address table holds no rows for the person after the delete.
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelAddress Where PersonnelId = " + id)));
        }

        [Fact]
        public void RelationIsInsertedFetchedUpdatedAndDeleted()
        {
            Clean(950021);
            CRelationship relation;
            Open();
            try
            {
                string id = AddPerson(950021, "حمید", "احمدی");
                // The relation is a spouse record with codes for relation, birthplace, sex,
                // marriage, certificate and course, plus a Sponsor flag.
                relation = new CRelationship
                {
                    PersonnelId = id, Relation = "1", Name = "مریم", LastName = "احمدی", FatherName = "حسین", NationalNumber = "0023456789",
                    BirthDate = new DateTime(1988, 1, 1), BirthPlace = "3", Sex = "2", Marriage = "2", Certificate = "4", Course = "4",
                    Job = "معلم", Sponsor = true
                };
                Assert.True(relation.Insert());
                CRelationship read = relation.Fetch(id).Cast<CRelationship>().Single();
                // Codes come back as names, and Military, which was never set, reads back as an
                // empty string.
                Assert.Equal(new[] { "همسر", "زن", "اصفهان", "کارشناسی", "حسابداری", "" }, new[] { read.Relation, read.Sex, read.BirthPlace, read.Certificate, read.Course, read.Military });
                // The Sponsor boolean round-trips.
                Assert.True(read.Sponsor);

                // A relation row has no Id in EditId. It is addressed by its relation code, name
                // and last name, so changing any of these three would miss the row.
                relation.EditId = new object[] { "1", "مریم", "احمدی" };
                relation.Job = "پرستار";
                Assert.True(relation.Update());
                Assert.Equal("پرستار", relation.Fetch(id).Cast<CRelationship>().Single().Job);
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            using (new MessageBoxes(answerYes: true))
            {
                // The delete uses the same three-part key as the update.
                relation.EditId = new object[] { "1", "مریم", "احمدی" };
                Assert.True(relation.Delete());
            }
            // relation.PersonnelId still holds the Id set before the try block closed.
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelRelation Where PersonnelId = " + relation.PersonnelId)));
        }

        [Fact]
        public void JobHistoryRowIsInsertedFetchedUpdatedAndDeleted()
        {
            Clean(950031);
            CJobHistory job;
            DateTime start = new DateTime(2010, 3, 21);
            Open();
            try
            {
                string id = AddPerson(950031, "سعید", "کاظمی");
                // One past job, with DayOfInsurance left empty.
                job = new CJobHistory
                {
                    PersonnelId = id, CompanyName = "شرکت پتروشیمی پارس", CompanyAddress = "عسلویه", CompanyPhone = "077-37321000",
                    Position = "5", Employment = "3", StartDate = start, EndDate = new DateTime(2015, 3, 20), DayOfHistory = "1826",
                    DayOfInsurance = "", LeaveReason = "پایان قرارداد"
                };
                Assert.True(job.Insert());
                CJobHistory read = job.Fetch(id).Cast<CJobHistory>().Single();
                // Position and Employment come back as names, and the empty DayOfInsurance reads
                // back as "0".
                Assert.Equal(new[] { "کارشناس", "قراردادی", "1826", "0" }, new[] { read.Position, read.Employment, read.DayOfHistory, read.DayOfInsurance });

                // A job history row is addressed by company name and start date, which is why
                // start is kept in a variable.
                job.EditId = new object[] { "شرکت پتروشیمی پارس", start };
                job.Position = "4";
                Assert.True(job.Update());
                // Changing Position from "5" to "4" shows up as a different title.
                Assert.Equal("سرپرست", job.Fetch(id).Cast<CJobHistory>().Single().Position);
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            using (new MessageBoxes(answerYes: true))
            {
                // The delete uses the same company and start date key.
                job.EditId = new object[] { "شرکت پتروشیمی پارس", start };
                Assert.True(job.Delete());
            }
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelJobHistory Where PersonnelId = " + job.PersonnelId)));
        }

        [Fact]
        public void EducationRowIsInsertedFetchedUpdatedAndDeletedWithOneAssessedDegree()
        {
            Clean(950041);
            CEducation education;
            Open();
            try
            {
                string id = AddPerson(950041, "نرگس", "موسوی");
                // An assessed degree, with Average given as text with a leading zero.
                education = new CEducation
                {
                    PersonnelId = id, Institute = "1", InstitutePlace = "1", Certificate = "4", Course = "9",
                    StartDate = new DateTime(2005, 9, 23), EndDate = new DateTime(2009, 6, 21), Average = "09.75", Assessment = true
                };
                Assert.True(education.Insert());
                CEducation read = education.Fetch(id).Cast<CEducation>().Single();
                // Certificate, Course, Institute and InstitutePlace codes all come back as names.
                Assert.Equal(new[] { "کارشناسی", "مهندسی کامپیوتر", "دانشگاه تهران", "تهران" }, new[] { read.Certificate, read.Course, read.Institute, read.InstitutePlace });
                // Average keeps its text form "09.75".
                Assert.Equal("09.75", read.Average);

                using (MessageBoxes boxes = new MessageBoxes())
                {
                    // A second degree flagged Assessment for the same person is refused, even with
                    // a different certificate code.
                    Assert.False(new CEducation { PersonnelId = id, Certificate = "5", Course = "9", Assessment = true }.Insert());
                    // The refusal text is the msgAssessment resource.
                    Assert.Contains(boxes.Texts, t => t.Contains(BaseClient.rm.GetString("msgAssessment")));
                }

                // An education row is addressed by its certificate and course codes.
                education.EditId = new object[] { "4", "9" };
                education.Average = "18";
                Assert.True(education.Update());
                // Average is parsed as a decimal, so the check holds however the stored value is
                // formatted.
                Assert.Equal(18m, decimal.Parse(education.Fetch(id).Cast<CEducation>().Single().Average));
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            using (new MessageBoxes(answerYes: true))
            {
                // The delete uses the same certificate and course key.
                education.EditId = new object[] { "4", "9" };
                Assert.True(education.Delete());
            }
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelEducation Where PersonnelId = " + education.PersonnelId)));
        }

        [Fact]
        public void InterviewIsInsertedFetchedUpdatedAndDeleted()
        {
            Clean(950051);
            CInterview interview;
            DateTime date = new DateTime(2024, 5, 1);
            Open();
            try
            {
                string id = AddPerson(950051, "امیر", "صادقی");
                // One interview, keyed later by interviewer name, last name and date.
                interview = new CInterview { PersonnelId = id, InterviewerName = "محمد", InterviewerLastName = "نوری", InterviewDate = date, Opinion = "مناسب برای واحد مالی" };
                Assert.True(interview.Insert());
                CInterview read = interview.Fetch(id).Cast<CInterview>().Single();
                // The interview date round-trips unchanged.
                Assert.Equal(date, read.InterviewDate);

                // EditId holds the interviewer's name, last name and date in that order.
                interview.EditId = new object[] { "محمد", "نوری", date };
                interview.Opinion = "پذیرفته شد";
                Assert.True(interview.Update());
                // Only Opinion changed, and the row is still found under the same key.
                Assert.Equal("پذیرفته شد", interview.Fetch(id).Cast<CInterview>().Single().Opinion);
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            using (new MessageBoxes(answerYes: true))
            {
                // The delete uses the same three-part key.
                interview.EditId = new object[] { "محمد", "نوری", date };
                Assert.True(interview.Delete());
            }
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelInterview Where PersonnelId = " + interview.PersonnelId)));
        }

        [Fact]
        public void MedicalRecordIsInsertedReadAgainstTheQuestionsReplacedAndDeleted()
        {
            Clean(950061);
            string id;
            CPersonnelMedical medical = new CPersonnelMedical();
            Open();
            try
            {
                id = AddPerson(950061, "فاطمه", "رحیمی");
                medical.PersonnelId = id;
                // Answers are added as child objects, each naming the question by
                // MedicalHistoryId, before the single Insert writes them all.
                medical.cPersonnelMedicalHistory.Add(new CPersonnelMedicalHistory { MedicalHistoryId = "2", Comment = "کنترل با دارو" });
                medical.cPersonnelMedicalHistory.Add(new CPersonnelMedicalHistory { MedicalHistoryId = "7", Comment = "پنی سیلین" });
                Assert.True(medical.Insert());
                // Fetch returns one row for every question, answered or not, so there are at least
                // as many rows as questions.
                CPersonnelMedicalHistory[] answers = new CPersonnelMedicalHistory().Fetch(id).Cast<CPersonnelMedicalHistory>().ToArray();
                Assert.True(answers.Length >= 11);
                // Accept is empty for unanswered questions and holds the question id for answered
                // ones, so exactly "2" and "7" come back.
                Assert.Equal(new[] { "2", "7" }, answers.Where(a => a.Accept != "").Select(a => a.Accept).OrderBy(a => a));
                // The answered question's text comes from the question list.
                Assert.Equal("فشار خون", answers.Single(a => a.Accept == "2").MedicalHistory);

                // Update replaces the whole answer set: after it only "3" is answered, and the two
                // earlier answers are gone.
                medical.cPersonnelMedicalHistory.Clear();
                // An empty Comment still counts as an answer.
                medical.cPersonnelMedicalHistory.Add(new CPersonnelMedicalHistory { MedicalHistoryId = "3", Comment = "" });
                medical.EditId[0] = id;
                // EditId[0] is the person's Id, so the medical record is addressed per person.
                Assert.True(medical.Update());
                Assert.Equal(new[] { "3" }, new CPersonnelMedicalHistory().Fetch(id).Cast<CPersonnelMedicalHistory>().Where(a => a.Accept != "").Select(a => a.Accept));
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            using (new MessageBoxes(answerYes: true))
            {
                medical.EditId[0] = id;
                // The delete removes every answer of the person, as the zero count below confirms.
                Assert.True(medical.Delete());
            }
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelMedicalHistory Where PersonnelId = " + id)));
        }

        [Fact]
        public void TrainingCourseAndAPersonsTrainingAreKeptAndTheCourseIsDeletedLast()
        {
            Clean(950071);
            // Courses are not tied to a person, so Clean cannot reach them. The test's own course
            // is found by its unique InstituteName instead.
            Database.Execute("dbPersonnel", "Delete From tblTraining Where InstituteName = 'مرکز آموزش آزمون ۹۵۰۰۷۱'");
            // A course without a start date, which the list still reads.
            CTraining training = new CTraining
            {
                TrainingCourse = "1", Institute = "13", InstituteName = "مرکز آموزش آزمون ۹۵۰۰۷۱",
                EndDate = new DateTime(2024, 6, 3), StartTime = "08:00", EndTime = "12:00", Teacher = "مهندس کاظمی", Diploma = "1", Tuition = "2500000"
            };
            CpersonnelTraining personTraining;
            string id, trainingId;
            Open();
            try
            {
                id = AddPerson(950071, "مهدی", "یزدانی");
                Assert.True(training.Insert());
                // The list is searched by the unique InstituteName to find the course just
                // inserted.
                CTraining course = training.Fetch().Cast<CTraining>().Single(t => t.InstituteName == "مرکز آموزش آزمون ۹۵۰۰۷۱");
                // Course, institute and diploma codes come back as names, while Tuition comes back
                // as entered.
                Assert.Equal(new[] { "ایمنی و بهداشت کار", "سازمان آموزش فنی و حرفه ای", "گواهی پایان دوره", "2500000" },
                    new[] { course.TrainingCourse, course.Institute, course.Diploma, course.Tuition });
                // The course Id from the list addresses the course from here on and links the
                // person's training to it.
                trainingId = course.Id;
                training.EditId[0] = trainingId;
                // Tuition changes on the course itself, not on the person's training row.
                training.Tuition = "3000000";
                Assert.True(training.Update());

                personTraining = new CpersonnelTraining
                {
                    PersonnelId = id, TrainingId = trainingId, Evaluation = "عالی", Mark = "017.50", GraduationDate = new DateTime(2024, 6, 3),
                    MissionValue = "500000", Report = true
                };
                // The person's training row refers to the course through TrainingId.
                Assert.True(personTraining.Insert());
                CpersonnelTraining read = personTraining.Fetch(id).Cast<CpersonnelTraining>().Single();
                // The training name is taken from the course.
                Assert.Equal(new[] { trainingId, "ایمنی و بهداشت کار", "عالی" }, new[] { read.TrainingId, read.Training, read.Evaluation });
                // Mark keeps its text form. Tuition and TransportValue, never set on this row,
                // read back as "0".
                Assert.Equal(new[] { "017.50", "0", "500000", "0" }, new[] { read.Mark, read.Tuition, read.MissionValue, read.TransportValue });

                // The person's training row is addressed by person Id and course Id.
                personTraining.EditId = new object[] { id, trainingId };
                personTraining.Evaluation = "خوب";
                Assert.True(personTraining.Update());
                Assert.Equal("خوب", personTraining.Fetch(id).Cast<CpersonnelTraining>().Single().Evaluation);
            }
            finally
            {
                BaseClient.CloseConnection();
            }

            // Deletes run with the shared connection closed, first in the wrong order and then in
            // the right one.
            using (MessageBoxes boxes = new MessageBoxes(answerYes: true))
            {
                training.EditId[0] = trainingId;
                // The course cannot be deleted while a person's training still refers to it.
                Assert.False(training.Delete());
                // The refusal text names the personnel training table that still refers to the
                // course.
                Assert.Contains(boxes.Texts, t => t.Contains("دوره های آموزشی پرسنل"));

                personTraining.EditId = new object[] { id, trainingId };
                // Removing the person's training first lets the course delete succeed.
                Assert.True(personTraining.Delete());
                training.EditId[0] = trainingId;
                Assert.True(training.Delete());
            }
            // The course row is gone by its Id.
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblTraining Where Id = " + trainingId)));
        }

        [Fact]
        public void InsuranceIsKeptWithOneMainInsurerAndANumberOfItsOwn()
        {
            // Two numbers are cleared, for the insured person and for another who tries to reuse
            // the insurance number.
            Clean(950081, 950082);
            CPersonnelInsurance insurance;
            DateTime runDate = new DateTime(2024, 3, 20);
            Open();
            try
            {
                string id = AddPerson(950081, "کامران", "شریفی");
                string other = AddPerson(950082, "بهرام", "نادری");
                // A main insurance with its own number.
                insurance = new CPersonnelInsurance
                {
                    PersonnelId = id, Insurance = "1", RunDate = runDate, InsuranceNumber = "9500810001", Numbers = "2", InsuranceStatus = "1",
                    MainInsurance = true
                };
                Assert.True(insurance.Insert());
                // Fetch returns a DataSet, not a list. Table 0 holds the insurer, table 1 the
                // numbers, and Relations[0] links them.
                DataSet ds = insurance.Fetch(id);
                Assert.Equal("سازمان تامین اجتماعی", ds.Tables[0].Rows[0]["Insurance"]);
                // Exactly one number row hangs under the insurer.
                Assert.Single(ds.Tables[0].Rows[0].GetChildRows(ds.Relations[0]));
                Assert.Equal("9500810001", ds.Tables[1].Rows[0]["InsuranceNumber"]);

                using (MessageBoxes boxes = new MessageBoxes())
                {
                    // A second main insurance for the same person is refused with the
                    // msgMainInsurance text.
                    Assert.False(new CPersonnelInsurance { PersonnelId = id, Insurance = "2", RunDate = runDate, InsuranceStatus = "1", MainInsurance = true }.Insert());
                    Assert.Contains(boxes.Texts, t => t.Contains(BaseClient.rm.GetString("msgMainInsurance")));
                    // Another person using the same insurance number under the same insurer is
                    // refused.
                    Assert.False(new CPersonnelInsurance { PersonnelId = other, Insurance = "1", RunDate = runDate, InsuranceNumber = "9500810001", InsuranceStatus = "1" }.Insert());
                    // The refusal text names the person who already holds the number.
                    Assert.Contains(boxes.Texts, t => t.Contains("کامران شریفی"));
                }

                // An insurance row is addressed by insurer code and run date.
                insurance.EditId = new object[] { "1", runDate };
                insurance.Numbers = "3";
                Assert.True(insurance.Update());
                // The number count read back from table 1 is the updated value.
                Assert.Equal(3, Convert.ToInt32(insurance.Fetch(id).Tables[1].Rows[0]["Numbers"]));
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            using (new MessageBoxes(answerYes: true))
            {
                // The delete uses the same insurer and run date key.
                insurance.EditId = new object[] { "1", runDate };
                Assert.True(insurance.Delete());
            }
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelInsurance Where PersonnelId = " + insurance.PersonnelId)));
        }

        [Fact]
        public void LoanIsKeptWithItsInstalmentsAndAnotherAmountOnTheSameLoanIsRefused()
        {
            Clean(950091);
            DateTime receipt = new DateTime(2024, 4, 20), firstRun = new DateTime(2024, 5, 21), secondRun = new DateTime(2024, 9, 22);
            CPersonnelLoan loan;
            Open();
            try
            {
                string id = AddPerson(950091, "پرویز", "قاسمی");
                // A loan with 20 payments of 2500000 against 50000000, starting at the first run
                // date.
                loan = new CPersonnelLoan
                {
                    PersonnelId = id, Loan = "41", LoanAmount = "50000000", LoanRemainder = "50000000", PaymentValue = "2500000",
                    PaymentCount = "20", LoanNumber = "وام-۱۲", ReceiptDate = receipt, RunDate = firstRun, LoanStatus = "1",
                    GuaranteeName = "رضا کریمی", Guarantee = "1", GuaranteeValue = "50000000"
                };
                // The first insert creates the loan and its first instalment.
                Assert.True(loan.Insert());

                using (MessageBoxes boxes = new MessageBoxes())
                {
                    // Inserting the same loan again with a different amount is refused.
                    loan.LoanAmount = "60000000";
                    // Insert returns false for the changed amount.
                    Assert.False(loan.Insert());
                    // The refusal text is the msgLoanDuplicate resource.
                    Assert.Contains(boxes.Texts, t => t.Contains(BaseClient.rm.GetString("msgLoanDuplicate")));
                }
                // The same loan takes a new instalment row from another month.
                loan.LoanAmount = "50000000";
                // With the original amount restored, a later run date adds a second instalment row
                // to the same loan instead of being refused.
                loan.RunDate = secondRun;
                loan.LoanRemainder = "40000000";
                loan.PaymentValue = "2000000";
                // This insert succeeds because the amount matches the existing loan.
                Assert.True(loan.Insert());
            }
            finally
            {
                BaseClient.CloseConnection();
            }

            // This Fetch runs with the shared connection closed. Table 0 holds the loan and table
            // 1 its instalments, linked by Relations[0].
            DataSet ds = loan.Fetch(loan.PersonnelId);
            Assert.Equal("قسط وام", ds.Tables[0].Rows[0]["Loan"]);
            // Both instalments hang under the one loan.
            Assert.Equal(2, ds.Tables[0].Rows[0].GetChildRows(ds.Relations[0]).Length);

            Open();
            try
            {
                // An instalment is addressed by loan code, receipt date and run date, so this
                // update touches only the second one.
                loan.EditId = new object[] { "41", receipt, secondRun };
                loan.PaymentValue = "2200000";
                Assert.True(loan.Update());
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            // The changed payment is read straight from the detail row of the second run date.
            Assert.Equal(2200000m, Convert.ToDecimal(Scalar("Select PaymentValue From tblPersonnelLoanDetail Where PersonnelId = " + loan.PersonnelId +
                " And RunDate = '2024-09-22'")));
            using (new MessageBoxes(answerYes: true))
            {
                // Deleting with the first run date removes only that instalment.
                loan.EditId = new object[] { "41", receipt, firstRun };
                Assert.True(loan.Delete());
            }
            ds = loan.Fetch(loan.PersonnelId);
            // One instalment is left after the delete.
            Assert.Single(ds.Tables[1].Rows);
            // The remaining instalment is the one with the second run date.
            Assert.Equal(secondRun, ds.Tables[1].Rows[0]["RunDate"]);
        }

        [Fact]
        public void StatementIsKeptWithItsValuesAndAnUnknownPayItemIsLeftOut()
        {
            Clean(950101);
            CStatement statement = new CStatement();
            string id, statementId;
            Open();
            try
            {
                id = AddPerson(950101, "هادی", "جعفری");
                // The statement header sets department, group, base, position, bank and pay place
                // codes, with Contract left empty.
                statement.cStatementTitle = new CStatementTitle
                {
                    PersonnelId = id, StatementNumber = "۱۴۰۳-۱۵", IssueDate = new DateTime(2024, 3, 20), StatementDescription = "افزایش سالانه",
                    Statement = "1", Employment = "3", Contract = "", Department = "7", Position = "5", Group = "5", Base = "2",
                    ServiceYears = "3", PayPlace = "1", BankBranch = "2", BankAccountNumber = "0101234567001", PersonnelStatus = "1",
                    RunDate = new DateTime(2024, 3, 20)
                };
                statement.cStatementValue.Add(new CStatementValue { PayItem = "1", PayItemDesc = "حقوق پایه", Value = "71661840" });
                statement.cStatementValue.Add(new CStatementValue { PayItem = "3", PayItemDesc = "حق مسکن", Value = "9000000" });
                // Pay item 9999 is not defined, so it is used to test how an unknown item is
                // handled.
                statement.cStatementValue.Add(new CStatementValue { PayItem = "9999", PayItemDesc = "قلم ناشناخته", Value = "1" });
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    // Insert still succeeds with an unknown item. It only shows a message naming
                    // the item as not defined.
                    Assert.True(statement.Insert());
                    Assert.Contains(boxes.Texts, t => t.Contains("قلم ناشناخته") && t.Contains("تعریف نشده"));
                }

                // The list gives the statement Id, and Employment comes back as a code there.
                CStatementTitle listed = new CStatementTitle().Fetch(id).Cast<CStatementTitle>().Single();
                statementId = listed.Id;
                Assert.Equal("3", listed.Employment);
                // Fetch(long) loads the full statement, header and values, by its Id.
                CStatement read = statement.Fetch(Convert.ToInt64(statementId));
                // Bank is expected to hold "2", the BankBranch value given on insert.
                Assert.Equal(new[] { "7", "5", "2", "5" }, new[] { read.cStatementTitle.Department, read.cStatementTitle.Group, read.cStatementTitle.Bank, read.cStatementTitle.Position });
                // The pay place text is accepted in either language form.
                Assert.Contains(read.cStatementTitle.PayPlace, new[] { "Bank account", "حساب بانکی" });
                // Only items 1 and 3 were stored, so the unknown item is left out. Values are
                // formatted without decimals so the comparison does not depend on the stored
                // scale.
                Assert.Equal(new[] { "1:71661840", "3:9000000" },
                    read.cStatementValue.Cast<CStatementValue>().Select(v => v.PayItem + ":" + decimal.Parse(v.Value).ToString("0")).OrderBy(v => v));

                // The statement's EditId is a single Id string, not an array.
                statement.EditId = statementId;
                statement.cStatementTitle.Base = "3";
                statement.cStatementValue.Clear();
                // Update replaces the value set: item 3 is dropped, item 1 changes and item 5 is
                // added.
                statement.cStatementValue.Add(new CStatementValue { PayItem = "1", Value = "80000000" });
                statement.cStatementValue.Add(new CStatementValue { PayItem = "5", Value = "7166184" });
                Assert.True(statement.Update());
                read = statement.Fetch(Convert.ToInt64(statementId));
                // The header change to Base is kept.
                Assert.Equal("3", read.cStatementTitle.Base);
                Assert.Equal(new[] { "1:80000000", "5:7166184" },
                    read.cStatementValue.Cast<CStatementValue>().Select(v => v.PayItem + ":" + decimal.Parse(v.Value).ToString("0")).OrderBy(v => v));

                // An update of unknown items only leaves the statement without values; it is
                // still deleted below.
                statement.cStatementValue.Clear();
                // With only the unknown item left, Update writes no values.
                statement.cStatementValue.Add(new CStatementValue { PayItem = "9999", PayItemDesc = "قلم ناشناخته", Value = "1" });
                // Messages from this update are collected, and its result is not checked.
                using (new MessageBoxes())
                    statement.Update();
                // The variable is replaced by a fresh fetch, and the delete below uses that
                // object.
                statement = statement.Fetch(Convert.ToInt64(statementId));
                Assert.Empty(statement.cStatementValue);
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            using (new MessageBoxes(answerYes: true))
            {
                // EditId is set again on the freshly fetched statement before deleting.
                statement.EditId = statementId;
                Assert.True(statement.Delete());
            }
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelStatement Where PersonnelId = " + id)));
        }

        [Fact]
        public void TrainingRequestListsTheDepartmentsPeopleWithTheRequestedOnes()
        {
            Clean(950111, 950112);
            DateTime date = new DateTime(2024, 7, 1);
            Open();
            try
            {
                // Two people are created to appear in one department's list.
                string first = AddPerson(950111, "لیلا", "کریمی");
                string second = AddPerson(950112, "سارا", "کریمی");
                // Each person gets a statement in department 95011. The request's person list
                // below then shows both.
                foreach (string person in new[] { first, second })
                {
                    CStatement statement = new CStatement();
                    statement.cStatementTitle = new CStatementTitle { PersonnelId = person, Statement = "1", Department = "95011", Group = "1", Base = "1", ServiceYears = "1", RunDate = new DateTime(2024, 3, 20) };
                    statement.cStatementValue.Add(new CStatementValue { PayItem = "1", Value = "71661840" });
                    Assert.True(statement.Insert());
                }
                // A request for a course in the department, with only the first person attached.
                CTrainingRequest request = new CTrainingRequest { Department = "95011", TrainingCourse = "2", RequestDate = date, RequestNumber = "د-۷" };
                request.cPersonnelRequest.Add(new CPersonnelRequest { PersonnelId = first });
                Assert.True(request.Insert());
                // The request list contains the new request.
                Assert.Contains(request.Fetch().Cast<CTrainingRequest>(), r => r.Department == "95011" && r.RequestNumber == "د-۷");

                // This Fetch takes the shared connection and a key of department, date and course.
                // It returns everyone in the department, with Accept holding the Id of the
                // requested person and an empty string for the others.
                CPersonnelRequest[] people = new CPersonnelRequest().Fetch(BaseClient.sqlCon, new object[] { "95011", date, "2" }).Cast<CPersonnelRequest>().ToArray();
                // So the first person pairs with their Id and the second with an empty string.
                Assert.Equal(new[] { "950111:" + first, "950112:" }, people.Select(p => p.PersonnelNumber + ":" + p.Accept).OrderBy(p => p));
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            using (new MessageBoxes(answerYes: true))
            {
                CTrainingRequest request = new CTrainingRequest();
                // The request is addressed by the same department, date and course key.
                request.EditId = new object[] { "95011", date, "2" };
                Assert.True(request.Delete());
            }
            // No request rows remain for the department.
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblTrainingRequest Where Department = 95011")));
        }

        [Fact]
        public void TimesTableMonthAndItsSettingAreKept()
        {
            Clean(950121);
            DateTime month = new DateTime(2024, 4, 20);
            string id;
            CPersonnelTimeTableSetting setting;
            CPersonnelTimesTables times = new CPersonnelTimesTables { RunDate = month };
            Open();
            try
            {
                id = AddPerson(950121, "یوسف", "اکبری");
                // Monthly, daily and yearly hours are given as text, with two yearly fields left
                // empty.
                setting = new CPersonnelTimeTableSetting
                {
                    PersonnelId = id, RunDate = new DateTime(2024, 3, 20), MonthlyWorkTimes = "192:00", DailyWorkTimes = "7:20",
                    YearlyWorkMonths = "12", YearlyWorkDays = "", YearlyWorkTimes = "2304:00", YearlyWorkDeficitTimes = ""
                };
                Assert.True(setting.Insert());
                // A setting row is addressed by person Id and its run date.
                setting.EditId = new object[] { id, new DateTime(2024, 3, 20) };
                setting.DailyWorkTimes = "7:30";
                Assert.True(setting.Update());
                CPersonnelTimeTableSetting readSetting = setting.Fetch(id).Cast<CPersonnelTimeTableSetting>().Single();
                // Hour texts come back as entered, and the empty YearlyWorkDays stays empty.
                Assert.Equal(new[] { "192:00", "7:30", "12", "" }, new[] { readSetting.MonthlyWorkTimes, readSetting.DailyWorkTimes, readSetting.YearlyWorkMonths, readSetting.YearlyWorkDays });

                times.PersonnelId = id;
                // Times are entered as text, and the read-back below expects the same strings.
                times.cPersonnelTimes.Add(new CPersonnelTimes { AdjustDate = month, PayItem = "21", PayItemDesc = "اضافه کار", Time = "00:012:30" });
                times.cPersonnelTimes.Add(new CPersonnelTimes { AdjustDate = month, PayItem = "31", PayItemDesc = "غیبت", Time = "01:000:00" });
                Assert.True(times.Insert());
                // The month row is fetched per person, and its RunDate is the month given.
                Assert.Equal(month, times.Fetch(id).Cast<CPersonnelTimesTables>().Single().RunDate);
                // Fetch(id, month) returns the month's entries, each keeping its PayItem and Time
                // text.
                Assert.Equal(new[] { "21:00:012:30", "31:01:000:00" },
                    new CPersonnelTimes().Fetch(id, month).Cast<CPersonnelTimes>().Select(t => t.PayItem + ":" + t.Time).OrderBy(t => t));

                // A month is addressed by person Id and month date.
                times.EditId = new object[] { id, month };
                // Update replaces the month's entries: the removed absence row disappears and the
                // overtime row takes its new time.
                times.cPersonnelTimes.RemoveAt(1);
                ((CPersonnelTimes)times.cPersonnelTimes[0]).Time = "00:020:00";
                Assert.True(times.Update());
                Assert.Equal(new[] { "21:00:020:00" }, new CPersonnelTimes().Fetch(id, month).Cast<CPersonnelTimes>().Select(t => t.PayItem + ":" + t.Time));
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            using (new MessageBoxes(answerYes: true))
            {
                times.EditId = new object[] { id, month };
                // The month is deleted before the setting, each with its own key.
                Assert.True(times.Delete());
                setting.EditId = new object[] { id, new DateTime(2024, 3, 20) };
                Assert.True(setting.Delete());
            }
            // No time table rows remain for the person.
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelTimeTable Where PersonnelId = " + id)));
            // No setting rows remain for the person.
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelTimeTableSetting Where PersonnelId = " + id)));
        }
        [Fact]
        public void GroupStatementWritesAStatementForTheTwoOfThreePeopleItsFilterSelects()
        {
            Clean(950131, 950132, 950133);
            // The group title is found by its unique description, since Clean does not reach it.
            Database.Execute("dbPersonnel", "Delete From tblGroupTitle Where Description = 'حکم گروهی آزمون ۹۵۰۱۳'");
            string[] ids = new string[3];
            CGroupStatement group = new CGroupStatement();
            // For one person, reads the values of pay items 1 and 3 from statements with FilterId
            // not zero and joins them with a space. Group-made statements have a nonzero FilterId,
            // for example "84000000 12000000".
            Func<string, string> amounts = person => string.Join(" ", new[] { "1", "3" }.Select(item => Convert.ToDecimal(Scalar(
                "Select v.Value From tblPersonnelStatementValues v Join tblPersonnelStatement s On s.Id = v.Id " +
                "Where s.FilterId <> 0 And s.PersonnelId = " + person + " And v.PayItem = " + item)).ToString("0")));
            Open();
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    ids[i] = AddPerson(950131 + i, "کارمند " + (i + 1), "آزمون۹۵۰۱۳");
                    CStatement statement = new CStatement();
                    statement.cStatementTitle = new CStatementTitle { PersonnelId = ids[i], Statement = "1", Department = "7", Group = "5", Base = "1", ServiceYears = "2", RunDate = new DateTime(2024, 3, 20) };
                    // Base pay is 70000000, 60000000 and 50000000 for the three people.
                    statement.cStatementValue.Add(new CStatementValue { PayItem = "1", Value = (70000000 - i * 10000000).ToString() });
                    statement.cStatementValue.Add(new CStatementValue { PayItem = "3", Value = "9000000" });
                    // Each person's prior statement is inserted here, before the group statement
                    // runs over them.
                    Assert.True(statement.Insert());
                }

                // LastName Like آزمون۹۵۰۱۳ And PersonnelNumber <> 950133
                group.cGroupTitle.Description = "حکم گروهی آزمون ۹۵۰۱۳";
                group.cGroupTitle.IssueDate = new DateTime(2025, 3, 1);
                // The first filter has Operator "1" joining it to the next. The second excludes
                // the third person's number.
                group.cGroupFilter.Add(new CGroupFilter { FieldId = "3", Condition = "7", FilterValue = "آزمون۹۵۰۱۳", Operator = "1" });
                group.cGroupFilter.Add(new CGroupFilter { FieldId = "1", Condition = "2", FilterValue = "950133" });
                // Group and Base are left empty, while Statement and ServiceYears are set for
                // every new statement.
                group.cGroupStatementTitle = new CGroupStatementTitle { StatementDescription = "افزایش سالانه ۱۴۰۴", Statement = "2", Group = "", Base = "", ServiceYears = "3", RunDate = new DateTime(2025, 3, 21) };
                // Item 1 is raised by a percentage of each person's current value, while item 3 is
                // set to a fixed value.
                group.cGroupStatementDetail.Add(new CGroupStatementDetail { PayItem = "1", PayItemDesc = "حقوق پایه", AdditionPercent = "20" });
                group.cGroupStatementDetail.Add(new CGroupStatementDetail { PayItem = "3", PayItemDesc = "حق مسکن", Value = "12000000" });
                Assert.True(group.Insert());
                // The group title Id is read back for the FilterId check and for the update.
                string id = Convert.ToString(Scalar("Select Id From tblGroupTitle Where Description = 'حکم گروهی آزمون ۹۵۰۱۳'"));

                // Each statement raises its person's base pay by 20%, sets the housing and keeps the rest.
                Assert.Equal(new[] { "84000000 12000000", "72000000 12000000" }, ids.Take(2).Select(amounts));
                // The third person, excluded by the filter, gets no statement from this group.
                Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelStatement Where FilterId = " + id + " And PersonnelId = " + ids[2])));
                CStatementTitle first = new CStatementTitle().Fetch(ids[0]).Cast<CStatementTitle>().First();
                // The new statement takes Statement and ServiceYears from the group title.
                Assert.Equal(new[] { "2", "3" }, new[] { first.Statement, new CStatementTitle().Fetch(Convert.ToInt64(first.Id)).ServiceYears });
                // Department, not set on the group, is kept from the person's earlier statement.
                Assert.Equal("7", new CStatementTitle().Fetch(Convert.ToInt64(first.Id)).Department);

                // EditId[0] is the group title Id read above.
                group.EditId[0] = id;
                ((CGroupStatementDetail)group.cGroupStatementDetail[0]).AdditionPercent = "10";
                // The update recomputes from each person's earlier base pay, not from the group's
                // previous result: 70000000 plus 10% gives 77000000, not 84000000 plus 10%.
                Assert.True(group.Update());
                Assert.Equal(new[] { "77000000 12000000", "66000000 12000000" }, ids.Take(2).Select(amounts));
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            using (new MessageBoxes(answerYes: true))
                Assert.True(group.Delete());
            // Deleting the group removes the statements it wrote.
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblPersonnelStatement Where FilterId <> 0 And PersonnelId In (" + string.Join(",", ids) + ")")));
            // The group title is gone as well.
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select Count(*) From tblGroupTitle Where Description = 'حکم گروهی آزمون ۹۵۰۱۳'")));
        }
    }
}
