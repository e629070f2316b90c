/*
 * Tests for CryptoEngine round trips and its base64 check, for DateUtility writing dates in words,
 * for the ClsFunctions schema builder, for the ClsAcademicYear save rules and for the Functions
 * lookup helpers. Every database test calls TestDb.Ready first. It then reads and writes through
 * TestDb's Scalar, Table and Execute. The tests share one database, so each uses its own far-off
 * years or high IDs, or deletes its rows before adding them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CMS.DBCreate.Classes;
using Xunit;

namespace CMS.Tests
{
    public class CoreTests
    {
        [Fact]
        public void CryptoEngine_RoundTripsUnderTheSameKeyOnly()
        {
            string cipher = CryptoEngine.Encrypt("14-12-2026", "key one");
            Assert.True(CryptoEngine.IsBase64(cipher));
            Assert.NotEqual("14-12-2026", cipher);
            Assert.Equal("14-12-2026", CryptoEngine.Decrypt(cipher, "key one"));
            // ThrowsAny wraps the Equal check, so the test passes whether decrypting under the
            // wrong key throws or returns some other text; it fails only if the wrong key gives
            // back the plain text.
            Assert.ThrowsAny<Exception>(() => Assert.Equal("14-12-2026", CryptoEngine.Decrypt(cipher, "key two")));
        }

        [Fact]
        public void CryptoEngine_RefusesTextThatIsNotBase64()
        {
            // Three refusals: empty text, text with characters outside the base64 alphabet ("-"),
            // and text of a length that is not a multiple of four ("abc").
            Assert.False(CryptoEngine.IsBase64(""));
            Assert.False(CryptoEngine.IsBase64("31-12-2030"));
            Assert.False(CryptoEngine.IsBase64("abc"));
        }

        [Fact]
        public void DateUtility_WritesTheDateInWords()
        {
            Assert.Equal("Fifth March Two Thousand Ten", DateUtility.GetWord(new DateTime(2010, 3, 5)));
            Assert.Equal("Twenty Third July One Thousand Nine Hundred Ninety Nine", DateUtility.GetWord(new DateTime(1999, 7, 23)));
            Assert.Equal("Thirtieth November Two Thousand Twenty Six", DateUtility.GetWord(new DateTime(2026, 11, 30)));
        }

        [Fact]
        public void Schema_EveryTableIsBuiltAndASecondRunChangesNothing()
        {
            TestDb.Ready();
            // Every public static string field of ClsStatics names a table.
            foreach (FieldInfo field in typeof(ClsStatics).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                string table = (string)field.GetValue(null);
                // Only tables whose field name, with "Registrationnt" read as "Registration",
                // matches a class in CMS.DBCreate.Classes are checked, and
                // tbl_Admission_SubjectOLD is left out.
                if (typeof(ClsStatics).Assembly.GetType("CMS.DBCreate.Classes." + field.Name.Replace("Registrationnt", "Registration")) == null
                    || table == "tbl_Admission_SubjectOLD")
                    continue;
                Assert.True(Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@T", new SqlParameter("@T", table))) == 1, table);
            }
            // COUNT(*) comes back as an int and the bit column as a bool, so these compare boxed
            // values of those types directly.
            Assert.Equal(1, TestDb.Scalar("SELECT COUNT(*) FROM tbl_Login WHERE userName='admin' AND userType='A'"));
            Assert.Equal(true, TestDb.Scalar("SELECT mnuUserLoginMaster FROM tbl_Login_Credential WHERE User_Id=1"));
            Assert.Equal(0, TestDb.Scalar("SELECT COUNT(*) FROM tbl_College WHERE Validity IS NOT NULL"));

            // The settings are read before the build sequence runs again, so that a second run can
            // be checked for not adding settings rows or a second admin login.
            DataTable settings = TestDb.Table("SELECT * FROM tbl_Setting");
            ClsFunctions.CreateDatabaseTables();
            ClsFunctions.AddDefaultData();
            ClsFunctions.RemoveNullFromTables();
            Assert.Equal(settings.Rows.Count, TestDb.Table("SELECT * FROM tbl_Setting").Rows.Count);
            Assert.Equal(1, TestDb.Scalar("SELECT COUNT(*) FROM tbl_Login WHERE userName='admin'"));
        }

        [Fact]
        public void Schema_AddsAMissingColumnToAnExistingTable()
        {
            TestDb.Ready();
            // The table starts with only an ID, so the insert below succeeds only if
            // CreateTableField adds DivisionName and leaves the existing ID column as it is.
            TestDb.Execute("CREATE TABLE [tbl_Division_Old] ([ID] int NOT NULL PRIMARY KEY)");
            ClsFunctions.CreateTableString("tbl_Division_Old");
            ClsFunctions.CreateTableField("tbl_Division_Old", "ID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField("tbl_Division_Old", "DivisionName", "nvarchar(50)", false, "NULL");
            // Execute returns the number of rows affected, so 1 means the row went in.
            Assert.Equal(1, TestDb.Execute("INSERT INTO tbl_Division_Old (ID, DivisionName) VALUES (1, 'A')"));
        }

        [Fact]
        public void Schema_BookCategoryRefusesARowWithoutAnID()
        {
            TestDb.Ready();
            // The test expects the ID column to take no value of its own, so an insert that leaves
            // ID out is rejected by SQL Server.
            Assert.Throws<SqlException>(() => TestDb.Execute("INSERT INTO [tbl_Library_Book_Category] ([BookCategory]) VALUES ('Poetry')"));
        }

        [Fact]
        public void AcademicYear_NewThenEdit_KeepsOneDefaultYear()
        {
            TestDb.Ready();
            // With an empty where clause the new ID is the table's highest ID plus one, e.g. 5
            // when the highest is 4.
            int id = Functions.GetNewIDWithWhere("tbl_AcademicYear", "ID", "");
            Assert.Equal(Convert.ToInt32(TestDb.Scalar("SELECT MAX(ID) FROM tbl_AcademicYear")) + 1, id);
            ClsAcademicYear year = new ClsAcademicYear { ID = id, AcademicYear = "2091-2092", DefaultYear = 1, User_ID = 1, DateModified = DateTime.Now,
                TransactionMinDate = new DateTime(2091, 6, 1), TransactionMaxDate = new DateTime(2092, 5, 31) };
            year.Insert(year, "New");
            // The test expects Insert to reset the ID of the object it saves to 0 after a new
            // save.
            Assert.Equal(0, year.ID);
            // Saving a year as default leaves exactly one default row, and it is the new year.
            Assert.Equal(1, TestDb.Scalar("SELECT COUNT(*) FROM tbl_AcademicYear WHERE defaultYear=1"));
            Assert.Equal(id, TestDb.Scalar("SELECT ID FROM tbl_AcademicYear WHERE defaultYear=1"));

            ClsAcademicYear edit = new ClsAcademicYear { ID = id, AcademicYear = "2091-2093", DefaultYear = 0, User_ID = 1, DateModified = DateTime.Now,
                TransactionMinDate = new DateTime(2091, 6, 1), TransactionMaxDate = new DateTime(2093, 5, 31) };
            // The edit keeps the same ID and changes the name and the end date, which are then
            // read back from the row.
            edit.Insert(edit, "Edit");
            DataTable row = TestDb.Table("SELECT * FROM tbl_AcademicYear WHERE ID=@ID", new SqlParameter("@ID", id));
            Assert.Equal("2091-2093", row.Rows[0]["AcademicYear"]);
            Assert.Equal(new DateTime(2093, 5, 31), row.Rows[0]["TransactionMaxDate"]);
        }

        [Fact]
        public void AcademicYear_DuplicateKey_IsShownAndLogged()
        {
            TestDb.Ready();
            int id = Functions.GetNewIDWithWhere("tbl_AcademicYear", "ID", "");
            new ClsAcademicYear().Insert(new ClsAcademicYear { ID = id, AcademicYear = "2081-2082", DateModified = DateTime.Now,
                TransactionMinDate = DateTime.Today, TransactionMaxDate = DateTime.Today }, "New");
            int logged = Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM tbl_Log_Error"));
            // The MessageBoxes scope answers OK to each box and collects the texts shown, so the
            // duplicate-key message can be checked without a user.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                new ClsAcademicYear().Insert(new ClsAcademicYear { ID = id, AcademicYear = "2082-2083", DateModified = DateTime.Now,
                    TransactionMinDate = DateTime.Today, TransactionMaxDate = DateTime.Today }, "New");
                Assert.Contains(boxes.Texts, t => t.Contains("PRIMARY KEY"));
            }
            // The failed save is expected to leave one more error row, logged under the page
            // 'Academic Year'.
            Assert.Equal(logged + 1, TestDb.Scalar("SELECT COUNT(*) FROM tbl_Log_Error WHERE Page='Academic Year'"));
        }

        [Fact]
        public void AcademicYear_DefaultThatFailsToSave_LeavesTheDefaultYear()
        {
            TestDb.Ready();
            int id = Functions.GetNewIDWithWhere("tbl_AcademicYear", "ID", "");
            new ClsAcademicYear().Insert(new ClsAcademicYear { ID = id, AcademicYear = "2071-2072", DefaultYear = 1, DateModified = DateTime.Now,
                TransactionMinDate = DateTime.Today, TransactionMaxDate = DateTime.Today }, "New");
            // The second save reuses the ID and fails on the primary key. The earlier default year
            // must still be the default afterwards, so a failed save must not leave the old
            // default cleared.
            using (new MessageBoxes(DialogResult.OK))
                new ClsAcademicYear().Insert(new ClsAcademicYear { ID = id, AcademicYear = "2072-2073", DefaultYear = 1, DateModified = DateTime.Now,
                    TransactionMinDate = DateTime.Today, TransactionMaxDate = DateTime.Today }, "New");
            Assert.Equal(id, TestDb.Scalar("SELECT ID FROM tbl_AcademicYear WHERE defaultYear=1"));
        }

        [Fact]
        public void Functions_LookUpsFollowTheirWhereClause()
        {
            TestDb.Ready();
            // The rows are deleted first, so the insert works however often the test runs against
            // the shared database.
            TestDb.Execute("DELETE FROM tbl_Course WHERE courseid IN (9101, 9102)");
            TestDb.Execute("INSERT INTO tbl_Course (courseid, coursename, SectionId) VALUES (9101, 'B.Sc. I', 3), (9102, 'B.Sc. II', NULL)");
            Assert.Equal(3, Functions.GetIDFromDB("tbl_Course", "SectionId", "courseid", "9101"));
            // A NULL SectionId comes back as 0.
            Assert.Equal(0, Functions.GetIDFromDB("tbl_Course", "SectionId", "courseid", "9102"));
            // Only courses above 9100 count here: the highest is 9102, so the new ID is 9103.
            Assert.Equal(9103, Functions.GetNewID("tbl_Course", "courseid", " Where courseid>9100", ""));
            Functions.DeleteRecordsFromTable("tbl_Course", "courseid", 9102);
            // With 9102 deleted, the test expects 9101 to be the highest course ID left.
            Assert.Equal(9101, Functions.GetMaxValueFromTable("tbl_Course", "courseid"));
        }
    }
}
