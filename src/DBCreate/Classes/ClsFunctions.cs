/*
 * Creates and extends the SQL Server schema reached through the DBX connection string, then seeds
 * and repairs the rows the program starts from. CreateTableString and CreateTableField share
 * PendingTable, so the fields of a table must follow its own CreateTableString call. Every
 * statement runs on a connection of its own and outside any transaction, so a run stopped halfway
 * keeps what it already did. AddDefaultData and RemoveNullFromTables read and write tables that
 * CreateDatabaseTables makes. Each insert or update is guarded by an existence or NULL check, so a
 * repeated run adds nothing twice.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace CMS.DBCreate.Classes
{
    /// <summary>
    /// Builds and updates the database schema from the table classes of this folder: a missing
    /// table is created, a missing column is added, existing ones are left as they are, so the
    /// whole run can be repeated on a database of any age.
    /// </summary>
    static class ClsFunctions
    {
        private static string ConStr
        {
            // Read on every call, so every query and statement here goes to the database named by
            // the DBX entry of the configuration file.
            get { return ConfigurationManager.ConnectionStrings["DBX"].ConnectionString; }
        }

        /// <summary>
        /// Runs a scalar query through CMS.Functions.ScalarInt and returns its int result. Every
        /// existence check in this class is a COUNT(*) compared with zero.
        /// </summary>
        private static int Count(string sql, params SqlParameter[] parameters)
        {
            return CMS.Functions.ScalarInt(sql, parameters);
        }

        /// <summary>
        /// Opens a new connection for each statement and closes it through the using blocks, even
        /// when ExecuteNonQuery throws. The exception then reaches the caller, because nothing here
        /// catches it.
        /// </summary>
        private static void Execute(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection Conn = new SqlConnection(ConStr))
            using (SqlCommand Cmd = new SqlCommand(sql, Conn))
            {
                Cmd.Parameters.AddRange(parameters);
                Conn.Open();
                Cmd.ExecuteNonQuery();
            }
        }

        private static bool TableExists(string tableName)
        {
            // Matches on TABLE_NAME only. A table of that name in any schema of the database
            // counts as existing.
            return Count("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@Table", new SqlParameter("@Table", tableName)) > 0;
        }

        // The table named by CreateTableString that does not exist yet: SQL Server makes no table
        // without a column, so the first CreateTableField creates it with that column.
        private static string PendingTable;

        public static void CreateTableString(string tableName)
        {
            // Null when the table exists, so the next CreateTableField for it takes the column
            // path. Calling this for a second table before any field of the first replaces the
            // pending name, and the first table is then not created.
            PendingTable = TableExists(tableName) ? null : tableName;
        }

        public static void CreateTableField(string tableName, string columnName, string sqlType, bool isKey, string nullability)
        {
            // Example: columnName "ID", sqlType "int", isKey true and nullability "NOTNULL" give
            // "[ID] int NOT NULL PRIMARY KEY". Any other nullability string, null included, gives
            // " NULL".
            string column = "[" + columnName + "] " + sqlType + (nullability == "NOTNULL" ? " NOT NULL" : " NULL") + (isKey ? " PRIMARY KEY" : "");
            // Only the first field after CreateTableString creates the table. Clearing
            // PendingTable sends every later field of the same table to the column check below.
            if (PendingTable == tableName)
            {
                Execute("CREATE TABLE [" + tableName + "] (" + column + ")");
                PendingTable = null;
            }
            else if (Count("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@Table AND COLUMN_NAME=@Column",
                new SqlParameter("@Table", tableName), new SqlParameter("@Column", columnName)) == 0)
            {
                // Adds only a missing column. An existing column keeps its type, nullability and
                // key, even when the arguments differ from them.
                Execute("ALTER TABLE [" + tableName + "] ADD " + column);
            }
        }

        /// <summary>
        /// Creates or completes every table of the schema.
        /// </summary>
        public static void CreateDatabaseTables()
        {
            // The calls run one after another, and nothing here catches an exception, so a failing
            // table stops every table after it in this list.
            Log_Error.CreateTable(ClsStatics.Log_Error);
            tbl_AcademicYear.CreateTable(ClsStatics.tbl_AcademicYear);
            tbl_Acc_Account.CreateTable(ClsStatics.tbl_Acc_Account);
            tbl_Acc_Account_Head.CreateTable(ClsStatics.tbl_Acc_Account_Head);
            tbl_Acc_Voucher.CreateTable(ClsStatics.tbl_Acc_Voucher);
            tbl_Admission.CreateTable(ClsStatics.tbl_Admission);
            tbl_Admission_SubjectOLD.CreateTable(ClsStatics.tbl_Admission_SubjectOLD);
            tbl_AdmissionSup.CreateTable(ClsStatics.tbl_AdmissionSup);
            tbl_Admission_Subjects.CreateTable(ClsStatics.tbl_Admission_Subjects);
            tbl_Bus_TravelType.CreateTable(ClsStatics.tbl_Bus_TravelType);
            tbl_Buses.CreateTable(ClsStatics.tbl_Buses);
            tbl_BusFacility.CreateTable(ClsStatics.tbl_BusFacility);
            tbl_BusOwner.CreateTable(ClsStatics.tbl_BusOwner);
            tbl_BusRoute.CreateTable(ClsStatics.tbl_BusRoute);
            tbl_Caste.CreateTable(ClsStatics.tbl_Caste);
            tbl_Category.CreateTable(ClsStatics.tbl_Category);
            tbl_Certificate.CreateTable(ClsStatics.tbl_Certificate);
            tbl_College.CreateTable(ClsStatics.tbl_College);
            tbl_Counter.CreateTable(ClsStatics.tbl_Counter);
            tbl_Course.CreateTable(ClsStatics.tbl_Course);
            tbl_Course_Exam.CreateTable(ClsStatics.tbl_Course_Exam);
            tbl_Course_Next.CreateTable(ClsStatics.tbl_Course_Next);
            tbl_Division.CreateTable(ClsStatics.tbl_Division);
            tbl_ExamMonth.CreateTable(ClsStatics.tbl_ExamMonth);
            tbl_Faculty.CreateTable(ClsStatics.tbl_Faculty);
            tbl_Fees_Head_Master.CreateTable(ClsStatics.tbl_Fees_Head_Master);
            tbl_Fees_Type.CreateTable(ClsStatics.tbl_Fees_Type);
            tbl_FeesHeadType.CreateTable(ClsStatics.tbl_FeesHeadType);
            tbl_GOIStatus.CreateTable(ClsStatics.tbl_GOIStatus);
            tbl_Library_Book_Category.CreateTable(ClsStatics.tbl_Library_Book_Category);
            tbl_Library_Books.CreateTable(ClsStatics.tbl_Library_Books);
            tbl_Library_Card.CreateTable(ClsStatics.tbl_Library_Card);
            tbl_Login.CreateTable(ClsStatics.tbl_Login);
            tbl_Login_Credential.CreateTable(ClsStatics.tbl_Login_Credential);
            tbl_Manual_Bonafied.CreateTable(ClsStatics.tbl_Manual_Bonafied);
            tbl_Master_Credential.CreateTable(ClsStatics.tbl_Master_Credential);
            tbl_Miscellaneous_Fees.CreateTable(ClsStatics.tbl_Miscellaneous_Fees);
            tbl_Religion.CreateTable(ClsStatics.tbl_Religion);
            tbl_Sections.CreateTable(ClsStatics.tbl_Sections);
            tbl_Setting.CreateTable(ClsStatics.tbl_Setting);
            tbl_Staff.CreateTable(ClsStatics.tbl_Staff);
            tbl_Staff_Salary.CreateTable(ClsStatics.tbl_Staff_Salary);
            tbl_Staff_Salary_Bank.CreateTable(ClsStatics.tbl_Staff_Salary_Bank);
            tbl_StaffType.CreateTable(ClsStatics.tbl_StaffType);
            tbl_Student.CreateTable(ClsStatics.tbl_Student);
            tbl_StudentDocuments.CreateTable(ClsStatics.tbl_StudentDocuments);
            tbl_StudentStatus.CreateTable(ClsStatics.tbl_StudentStatus);
            tbl_SubCaste.CreateTable(ClsStatics.tbl_SubCaste);
            tbl_Subject.CreateTable(ClsStatics.tbl_Subject);
            tbl_System.CreateTable(ClsStatics.tbl_System);
            tbl_System_Alert.CreateTable(ClsStatics.tbl_System_Alert);
            tbl_System_Check.CreateTable(ClsStatics.tbl_System_Check);
            tbl_TCDetails.CreateTable(ClsStatics.tbl_TCDetails);
            tbl_TCStatus.CreateTable(ClsStatics.tbl_TCStatus);
            tbl_Temp_Report.CreateTable(ClsStatics.tbl_Temp_Report);
            tbl_TimeLime.CreateTable(ClsStatics.tbl_TimeLime);
            tbl_TransactionDetail.CreateTable(ClsStatics.tbl_TransactionDetail);
            tbl_TransactionMaster.CreateTable(ClsStatics.tbl_TransactionMaster);
            tbl_TranType.CreateTable(ClsStatics.tbl_TranType);
            tbl_University.CreateTable(ClsStatics.tbl_University);
            tbl_University_Exam_Details.CreateTable(ClsStatics.tbl_University_Exam_Details);
            tbl_University_Exam_Master.CreateTable(ClsStatics.tbl_University_Exam_Master);
            tbl_User_Log.CreateTable(ClsStatics.tbl_User_Log);
            tbl_Bank.CreateTable(ClsStatics.tbl_Bank);
            tbl_State.CreateTable(ClsStatics.tbl_State);
            tbl_MotherTongue.CreateTable(ClsStatics.tbl_MotherTongue);
            tbl_Log_Error.CreateTable(ClsStatics.tbl_Log_Error);
            tbl_TCMigration.CreateTable(ClsStatics.tbl_TCMigration);
            tbl_Acc_Voucher_Status.CreateTable(ClsStatics.tbl_Acc_Voucher_Status);
            tbl_Acc_Bill.CreateTable(ClsStatics.tbl_Acc_Bill);
            tbl_Userrole.CreateTable(ClsStatics.tbl_Userrole);
            tbl_Degree.CreateTable(ClsStatics.tbl_Degree);
            report_ExamFeesBalance.CreateTable(ClsStatics.report_ExamFeesBalance);
            Z_ManualTC_Caste.CreateTable(ClsStatics.Z_ManualTC_Caste);
            Z_ManualTC_SubCaste.CreateTable(ClsStatics.Z_ManualTC_SubCaste);
            Z_ManualTC_College.CreateTable(ClsStatics.Z_ManualTC_College);
            Z_ManualTC_Course.CreateTable(ClsStatics.Z_ManualTC_Course);
            Z_ManualTC_Log.CreateTable(ClsStatics.Z_ManualTC_Log);
            Z_ManualTC_Sections.CreateTable(ClsStatics.Z_ManualTC_Sections);
            Z_ManualTC_StudentData.CreateTable(ClsStatics.Z_ManualTC_StudentData);
            Z_ManualTC_StudentData_Master.CreateTable(ClsStatics.Z_ManualTC_StudentData_Master);
            Z_ManualTC_Subject.CreateTable(ClsStatics.Z_ManualTC_Subject);
            Z_ManualTC_TCType.CreateTable(ClsStatics.Z_ManualTC_TCType);
            Z_ManualTC_Religion.CreateTable(ClsStatics.Z_ManualTC_Religion);
            tbl_PaymentMode.CreateTable(ClsStatics.tbl_PaymentMode);
            tbl_Digital_Bonafied.CreateTable(ClsStatics.tbl_Digital_Bonafied);
            tbl_Fees_Head_Master_Data.CreateTable(ClsStatics.tbl_Fees_Head_Master_Data);
            tbl_AttendanceMaster.CreateTable(ClsStatics.tbl_AttendanceMaster);
            tbl_TransactionLog.CreateTable(ClsStatics.tbl_TransactionLog);
            tbl_PreviousCollege.CreateTable(ClsStatics.tbl_PreviousCollege);
            tbl_Donation.CreateTable(ClsStatics.tbl_Donation);
            tbl_DonationMaster.CreateTable(ClsStatics.tbl_DonationMaster);
            tbl_DonationDetail.CreateTable(ClsStatics.tbl_DonationDetail);
            tbl_Student_Registration.CreateTable(ClsStatics.tbl_Student_Registration);
        }

        /// <summary>
        /// Adds the rows the program needs to start, each only when its key is missing: the first
        /// user (admin, type "A", every permission), the admission transaction type, the counter,
        /// the current academic year, the student statuses, the cash payment mode, the voucher statuses,
        /// the manual TC types and the settings the program reads. The college row with its validity is not among them.
        /// </summary>
        public static void AddDefaultData()
        {
            // Taken once, so every seeded row gets the same DateModified, and the academic year
            // below is derived from the same moment.
            DateTime now = DateTime.Now;
            // AddRow skips the insert when id 1 exists, so a repeated run never resets the first
            // user's name or password. The password is stored as ClsLogin.HashPassword returns it.
            AddRow("tbl_Login", "id", 1, "fullname", "Administrator", "userName", "admin", "password", ClsLogin.HashPassword("admin"), "emailID", "", "mobileno", "",
                "status", 0, "userType", "A", "User_ID", 1, "DateModified", now, "CntCode", "", "Active", true);
            AddRow("tbl_TranType", "TranTypeID", 1, "TranType", "Admission", "User_ID", 1, "DateModified", now, "TranIni", "ADM");
            // The other transaction types (TranTypeID 2 on), each with a fee head type of its own
            // (FeesHeadTypeID 101 on) that Frm_Prospectus_Fees_Head copies into its fee heads.
            string[,] tranTypes = { { "Prospectus", "PROS", "Prospectus Fees" }, { "Registration", "REG", "Registration Fees" },
                { "Exam", "EXAM", "Exam Fees" }, { "Miscellaneous", "MISC", "Miscellaneous Fees" }, { "School Bus", "BUS", "Bus Fees" },
                { "Donation", "DON", "Donation" } };
            // Trace: i=0 adds TranTypeID 2 "Prospectus" (PROS) and FeesHeadTypeID 101 pointing at
            // TranTypeID 2. i=5 adds TranTypeID 7 "Donation" (DON) and FeesHeadTypeID 106.
            for (int i = 0; i < tranTypes.GetLength(0); i++)
            {
                AddRow("tbl_TranType", "TranTypeID", i + 2, "TranType", tranTypes[i, 0], "User_ID", 1, "DateModified", now, "TranIni", tranTypes[i, 1]);
                // Guarded by its own key, so a missing fee head type is added even when its
                // transaction type already exists. FType takes the same short code as TranIni.
                AddRow("tbl_FeesHeadType", "FeesHeadTypeID", i + 101, "FeesHeadName", tranTypes[i, 2], "FType", tranTypes[i, 1],
                    "User_ID", 1, "DateModified", now, "TranTypeID", i + 2);
            }
            // Records the name of the machine running this setup as the first counter's system.
            AddRow("tbl_Counter", "CounterID", 1, "CounterName", "Counter 1", "SystemName", Environment.MachineName);
            // The academic year starts in June. A run in May of year N gives N-1, stored as
            // "N-1-N". A run in June of year N gives N, stored as "N-N+1".
            int year = now.Month >= 6 ? now.Year : now.Year - 1;
            // Added only while ID 1 is missing, so this never adds a later year. It marks the row
            // as the default year.
            AddRow("tbl_AcademicYear", "ID", 1, "AcademicYear", year + "-" + (year + 1), "defaultYear", 1, "DateModified", now);
            AddRow("tbl_StudentStatus", "statusid", 1, "status", "Admitted", "User_ID", 1, "DateModified", now);
            AddRow("tbl_StudentStatus", "statusid", 2, "status", "Cancelled", "User_ID", 1, "DateModified", now);
            AddRow("tbl_PaymentMode", "ID", 1, "PaymentMode", "Cash", "PaymentModeGroupID", 1);
            // A voucher's Status: pending when entered, then approved or cancelled (Frm_Voucher_All).
            AddRow("tbl_Acc_Voucher_Status", "VoucherStatusId", 1, "VoucherStatusName", "Pending");
            AddRow("tbl_Acc_Voucher_Status", "VoucherStatusId", 2, "VoucherStatusName", "Approved");
            AddRow("tbl_Acc_Voucher_Status", "VoucherStatusId", 3, "VoucherStatusName", "Cancelled");
            // The manual TC types the manual TC screens choose from, which no screen maintains.
            AddRow("Z_ManualTC_TCType", "TCTypeID", 1, "TCType", "Original");
            AddRow("Z_ManualTC_TCType", "TCTypeID", 2, "TCType", "Duplicate");
            // The admission form's GOI status and mother tongue lists, which no screen maintains.
            AddRow("tbl_GOIStatus", "ID", 1, "GOIStatus", "NON GOI");
            AddRow("tbl_GOIStatus", "ID", 2, "GOIStatus", "GOI");
            AddRow("tbl_MotherTongue", "MotherTongueID", 1, "MotherTongue", "Marathi");
            AddRow("tbl_MotherTongue", "MotherTongueID", 2, "MotherTongue", "Hindi");
            AddRow("tbl_MotherTongue", "MotherTongueID", 3, "MotherTongue", "English");
            // When the SmsGateway app setting is absent, string concatenation treats the null as
            // empty, and SMSURL becomes just "api/sendhttp.php".
            string[,] settings = {
                { "LockEntryDate", "NO" }, { "DonationModule", "NO" }, { "SyncServerOn", "" },
                { "SMSURL", ConfigurationManager.AppSettings["SmsGateway"] + "api/sendhttp.php" }, { "SMSUserID", "" }, { "SMSAuthKey", "" }, { "SenderID", "" }, { "SMStemplateidAttendance", "" },
                { "waURL", "" }, { "waType", "" }, { "waInstanceID", "" }, { "waAccessToken", "" }, { "waSendToAll", "False" },
                { "ReceiptFormat", "Format01" } };
            for (int i = 0; i < settings.GetLength(0); i++)
            {
                // Settings are matched by name rather than by ID, so a value already stored is
                // never overwritten. A new row takes the ID that CMS.Functions.GetNewIDWithWhere
                // returns.
                if (Count("SELECT COUNT(*) FROM [tbl_Setting] WHERE [setting]=@Setting", new SqlParameter("@Setting", settings[i, 0])) == 0)
                    AddRow("tbl_Setting", "ID", CMS.Functions.GetNewIDWithWhere("tbl_Setting", "ID", ""),
                        "setting", settings[i, 0], "settingvalue", settings[i, 1], "settingType", "Text");
            }

            // The first user may open every menu.
            if (Count("SELECT COUNT(*) FROM [tbl_Login_Credential] WHERE [User_Id]=1") == 0)
            {
                // The row starts with only User_Id. Each other column is then set to 1 by name, so
                // the grant covers whatever permission columns the table has when this runs.
                Execute("INSERT INTO [tbl_Login_Credential] ([User_Id]) VALUES (1)");
                // This runs only when the row was missing. For an existing user 1, a permission
                // column added later stays NULL here, and RemoveNullFromTables turns it into 0.
                foreach (string column in Columns("tbl_Login_Credential"))
                    if (column != "User_Id")
                        Execute("UPDATE [tbl_Login_Credential] SET [" + column + "]=1 WHERE [User_Id]=1");
            }
        }

        /// <summary>
        /// Inserts one row when no row has the key value. The arguments after the key are column
        /// and value pairs.
        /// </summary>
        private static void AddRow(string tableName, string keyColumn, int keyValue, params object[] columnsAndValues)
        {
            // Skips the whole insert when the key value exists. The other values are then neither
            // compared nor updated.
            if (Count("SELECT COUNT(*) FROM [" + tableName + "] WHERE [" + keyColumn + "]=@Key", new SqlParameter("@Key", keyValue)) > 0)
                return;
            string columns = "[" + keyColumn + "]", values = "@Key";
            // Trace: AddRow("T", "ID", 1, "A", "x", "B", 2) builds 4/2+1 = 3 parameters and the
            // statement INSERT INTO [T] ([ID],[A],[B]) VALUES (@Key,@P0,@P2).
            SqlParameter[] parameters = new SqlParameter[columnsAndValues.Length / 2 + 1];
            parameters[0] = new SqlParameter("@Key", keyValue);
            // Needs an even count of column and value arguments. With an odd count, reading
            // columnsAndValues[i + 1] on the last pair throws IndexOutOfRangeException before
            // anything is inserted.
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                columns += ",[" + columnsAndValues[i] + "]";
                values += ",@P" + i;
                parameters[i / 2 + 1] = new SqlParameter("@P" + i, columnsAndValues[i + 1]);
            }
            Execute("INSERT INTO [" + tableName + "] (" + columns + ") VALUES (" + values + ")", parameters);
        }

        /// <summary>
        /// SELECT TOP(0) returns the result schema without any rows. The names come back in the
        /// table's column order.
        /// </summary>
        private static System.Collections.Generic.List<string> Columns(string tableName)
        {
            var names = new System.Collections.Generic.List<string>();
            using (SqlConnection Conn = new SqlConnection(ConStr))
            using (SqlCommand Cmd = new SqlCommand("SELECT TOP(0) * FROM [" + tableName + "]", Conn))
            {
                Conn.Open();
                using (SqlDataReader reader = Cmd.ExecuteReader())
                    for (int i = 0; i < reader.FieldCount; i++)
                        names.Add(reader.GetName(i));
            }
            return names;
        }

        /// <summary>
        /// The program reads the permission flags with Convert.ToBoolean, which fails on NULL:
        /// every empty permission of tbl_Login_Credential, and the college's module flags, become
        /// 0 (no access).
        /// </summary>
        public static void RemoveNullFromTables()
        {
            // Every column is covered, whatever the number of permission columns, so a column
            // added by CreateTableField on an existing table gets 0 rather than NULL.
            foreach (string column in Columns("tbl_Login_Credential"))
                Execute("UPDATE [tbl_Login_Credential] SET [" + column + "]=0 WHERE [" + column + "] IS NULL");
            // Only these five tbl_College columns are cleared. Other NULL columns of that table
            // stay as they are.
            foreach (string column in new[] { "mnuAccountsMenu", "mnuLibrary", "mnuTC", "mnuSQLExecute", "mnuCollegeInformation" })
                Execute("UPDATE [tbl_College] SET [" + column + "]=0 WHERE [" + column + "] IS NULL");
            // A user whose Active flag is NULL is stored as inactive.
            Execute("UPDATE [tbl_Login] SET [Active]=0 WHERE [Active] IS NULL");
        }
    }
}
