/*
 * Builds a database for the rest of the program from one Windows Forms window, in three steps the
 * user starts by button: create an empty database, create its tables, then create its stored
 * procedures. All three handlers read the same two inputs, the server text in cmbServerList and
 * the name in txtDBName, build a Windows-authentication connection string from them, and report
 * either a short success text or the full exception text in the multiline lblAlert1 box. The first
 * step connects to master; the other two open straight into the new database, so they only succeed
 * after the first has run. The group holding every control stays disabled until
 * txtPasscode_TextChanged enables it.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace CMS.CreateDB
{
 
    public partial class Frm_CreateDB : Form
    {
       
        /// <summary>
        /// The form opens centred with a fixed tool-window border. The database name box already
        /// holds DB_CMS01 and the server combo is empty, so a server has to be typed or fetched
        /// through the refresh link before any step can connect.
        /// </summary>
        public Frm_CreateDB()
        {
            // InitializeComponent creates every control, places the inputs in the table layout and
            // the buttons in groupBox1, and hooks the Click, LinkClicked and TextChanged handlers
            // below. It also sets groupBox1.Enabled to false, which is why the window starts with
            // everything except the passcode box greyed out. No handler can fire before this call
            // returns, and fields such as cmbServerList are null until it has run.
            InitializeComponent();
        }

        private void cmdGetServerList_Click(object sender, EventArgs e)
        {

        }
    
        /// <summary>
        /// Fills the server combo from a network-wide lookup of SQL Server instances. The link sits
        /// inside groupBox1, so it can only be clicked after the passcode enables the group. The
        /// combo keeps the default editable DropDown style, so a user can still type a server the
        /// lookup did not return. Every handler reads cmbServerList.Text, never the selected item,
        /// so typed and picked names are treated alike.
        /// </summary>
        private void lnkRefreshServerList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // GetDataSources runs synchronously on the UI thread, so the window does not respond
            // until the lookup returns. The returned table has one row per instance found, with
            // ServerName and InstanceName among its columns. When no instance answers, the table
            // is empty, the loop adds nothing, and the combo is left cleared with no items.
            System.Data.DataTable servers = SqlDataSourceEnumerator.Instance.GetDataSources();
            // The combo is cleared first, so a refresh replaces the earlier results.
            cmbServerList.Items.Clear();
            // Example: a row with ServerName HOST and InstanceName SQLEXPRESS becomes the item
            // HOST\SQLEXPRESS, while a default instance with an empty InstanceName becomes plain
            // HOST. A DBNull InstanceName also takes the short form, because DBNull.ToString
            // returns an empty string. Items are added without any duplicate check, in the order
            // the rows arrive.
            foreach (System.Data.DataRow row in servers.Rows)
            {
                // A named instance is listed as host\instance, the form the connection string needs.
                cmbServerList.Items.Add(row["ServerName"] + (row["InstanceName"].ToString() == "" ? "" : "\\" + row["InstanceName"]));
            }
        }
        /// <summary>
        /// Handles the CLOSE button. That button lives in groupBox1 beside the three step buttons,
        /// so it stays disabled until the passcode enables the group. The close box in the tool
        /// window's title bar works regardless.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            
            // Close raises FormClosing and FormClosed. Each step runs synchronously inside its own
            // Click handler, and the UI thread is busy until that handler returns, so this button
            // cannot be clicked while a step is still running.
            Close();
        }

        /// <summary>
        /// Creates the empty database on the server named in cmbServerList. It must run before the
        /// table and procedure steps, because their connection strings name this database and
        /// cannot open until it exists. The statement passes nothing but the name, so the new
        /// database gets the server's default files and options.
        /// </summary>
        private void CmdCreateDB_Click(object sender, EventArgs e)
        {
            // Only an exactly empty string is rejected here. A server text made of spaces passes
            // this check and goes into the connection string as typed, where any failure comes
            // back through the catch block and lands in lblAlert1 instead of a message box.
            if (cmbServerList.Text == "")
            {
                // The message box is modal, so the handler waits here until the user dismisses it.
                // No connection has been created or opened yet at this point.
                MessageBox.Show("Please fill Server name.");
                // Returning early leaves lblAlert1 untouched, so it still shows the result of
                // whichever step ran last.
                return;
            }
            // Same rule for the name: an empty box stops the step, while any other text, spaces
            // included, is passed on. Because txtDBName uses CharacterCasing.Upper, letters arrive
            // here already upper-cased, so db_cms02 typed into the box is read as DB_CMS02.
            if (txtDBName.Text == "")
            {
                // Shown only when the server check above passed, so at most one message box
                // appears per click.
                MessageBox.Show("Please fill Database Name.");
                // As with the server check, nothing is written to lblAlert1 and no connection
                // object is built.
                return;
            }


            // The name is taken exactly as the box holds it, without trimming, and is used only
            // inside the bracketed statement below.
            string dbName = txtDBName.Text;
            // The connection names master, which every SQL Server instance has, because the target
            // database does not exist yet. Integrated Security=True logs in as the Windows account
            // running this program, so that account needs permission to create databases on the
            // chosen server; no user name or password is sent. The server text goes in as typed:
            // HOST\SQLEXPRESS gives Data Source=HOST\SQLEXPRESS.
            SqlConnection conn = new SqlConnection("Data Source=" + cmbServerList.Text + ";Integrated Security=True;database=master");
            // Everything that can fail, opening the connection included, sits inside the try, so
            // no exception leaves this handler; each failure ends up as text in lblAlert1 and the
            // form stays usable.
            try
            {

                // Open can throw for an unreachable or misspelled server, a login refused for the
                // Windows account, or a timeout. Each of these goes to the catch below with its
                // full text.
                conn.Open();
                // The name is wrapped in square brackets and every closing bracket inside it is
                // doubled, so the whole text stays one identifier. Example: a name typed as db]x
                // is read as DB]X and becomes CREATE DATABASE [DB]]X], which creates a database
                // called DB]X. If a database of that name already exists, the server raises an
                // error that ExecuteNonQuery turns into a SqlException.
                SqlCommand cmd = new SqlCommand("CREATE DATABASE [" + dbName.Replace("]", "]]") + "]", conn);              
                // ExecuteNonQuery blocks until the server has finished creating the database,
                // within the command's default 30 second timeout. Its return value is not used.
                cmd.ExecuteNonQuery();
                // Reached only when the statement succeeded. The text replaces whatever the box
                // held before rather than being appended.
                lblAlert1.Text = "DB Created";
                // Closes on the success path. The finally block below disposes the connection on
                // every path, so a failure between Open and this line still releases it.
                conn.Close();
            }
           
            catch (Exception ex)
            {
                // ex.ToString gives the exception type, message and stack trace, plus any inner
                // exception, which is why the status box is multiline with scroll bars in both
                // directions. The handler then returns normally and the user can correct the
                // inputs and click again.
                lblAlert1.Text = ex.ToString();
                
            }
            finally
            {
                // Runs after both the success path and the catch. Disposing a connection that is
                // already closed is allowed, and disposing an open one closes it, so the
                // connection is released whichever path ran.
                conn.Dispose();
            }
        }

        /// <summary>
        /// Creates every table in the database named in txtDBName with a single batch. The database
        /// must already exist, and the step cannot simply be rerun: every statement is a plain
        /// CREATE TABLE with no existence check, so a second run stops with an error at the first
        /// table already present. Tables created before that point stay, since no transaction wraps
        /// the batch. Unlike CmdCreateDB_Click, no field is checked for emptiness here; the texts
        /// go into the connection string as they are.
        /// </summary>
        private void cmdCreateTables_Click(object sender, EventArgs e)
        {

            // Read from the same box as the create step, so the tables go into whichever database
            // name the box holds at the moment of the click, upper-cased as typed.
            string dbName = txtDBName.Text;
            // Naming dbName as the initial database makes Open fail when that database is missing.
            // Running this step before CREATE DATABASE therefore ends in the catch with a login
            // error rather than creating the tables in master or in the login's default database.
            SqlConnection conn = new SqlConnection("Data Source=" + cmbServerList.Text + ";Integrated Security=True;database=" + dbName);
            // Covers opening the connection and running the whole script; any SqlException or
            // other exception is shown in lblAlert1 and the handler returns normally.
            try
            {
                // The script starts with USE on the name, escaped by doubling closing brackets as
                // in the create step, so the batch runs in that database. Table names carry no
                // schema, so the tables land in the connecting user's default schema; the
                // procedures refer to [dbo].[...], which matches when that schema is dbo. No key
                // column has IDENTITY, so callers must supply every key value, as the insert
                // procedures do through their ID parameters. Some tables have no primary key, and
                // no table declares a foreign key, so the server enforces no links between tables.
                string script = @"USE [" + dbName.Replace("]", "]]") + @"]
                            CREATE TABLE [tbl_AcademicYear](
	                            [id] [int] NOT NULL,
	                            [AcademicYear] [nvarchar](50) NOT NULL,
	                            [defaultYear] [int] NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
                             CONSTRAINT [PK_tbl_AcademicYear] PRIMARY KEY CLUSTERED 
                            (
	                            [id] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]
                            CREATE TABLE [tbl_Acc_Account](
	                            [ID] [int] NOT NULL,
	                            [FullName] [nvarchar](150) NULL,
	                            [Address] [nvarchar](150) NULL,
	                            [ContactNumber] [nvarchar](50) NULL,
	                            [EmailID] [nvarchar](50) NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL
                            ) ON [PRIMARY]


                            CREATE TABLE [tbl_Acc_Account_Head](
	                            [ID] [int] NOT NULL,
	                            [AccountHead] [nvarchar](50) NULL,
	                            [UserID] [int] NULL,
	                            [DateModified] [datetime] NULL,
                             CONSTRAINT [PK_tbl_Account_Head] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]

                            CREATE TABLE [tbl_Acc_Voucher](
	                            [ID] [int] NOT NULL,
	                            [VoucherDate] [date] NULL,
	                            [AccountID] [int] NOT NULL,
	                            [PaidFor] [nvarchar](150) NULL,
	                            [Amount] [int] NULL,
	                            [User_Id] [int] NULL,
	                            [DateModified] [datetime] NULL,
	                            [Status] [int] NULL,
	                            [PaymentMode] [nvarchar](50) NULL,
	                            [Remarks] [nvarchar](150) NULL,
	                            [PaymentDetails] [nvarchar](150) NULL,
	                            [AmountInWords] [nvarchar](150) NULL,
	                            [SectionID] [int] NULL,
	                            [AccountHeadID] [int] NULL,
                             CONSTRAINT [PK_tbl_Acc_Voucher] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Admission](
	                            [admissionID] [int] NOT NULL,
	                            [studentid] [int] NOT NULL,
	                            [courseid] [int] NOT NULL,
	                            [admissionDate] [date] NOT NULL,
	                            [admissionyear] [nvarchar](50) NOT NULL,
	                            [FeesTypeID] [int] NOT NULL,
	                            [TotalFees] [decimal](18, 2) NOT NULL,
	                            [StatusID] [int] NOT NULL,
	                            [FeesHeadMasterID] [int] NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
	                            [PreviousCollege] [nvarchar](150) NULL,
	                            [GRN] [int] NULL,
	                            [RollNumber] [int] NULL,
	                            [DivisionID] [int] NULL,
	                            [Adm03] [int] NULL,
	                            [GOIStatus] [nvarchar](50) NULL,
	                            [BankDetails] [nvarchar](150) NULL,
	                            [SUB1] [int] NULL,
	                            [SUB2] [int] NULL,
	                            [SUB3] [int] NULL,
	                            [SUB4] [int] NULL,
	                            [SUB5] [int] NULL,
	                            [SUB6] [nvarchar](10) NULL,
	                            [SUB7] [nvarchar](10) NULL,
	                            [SUB8] [nvarchar](10) NULL,
	                            [SUB9] [nvarchar](10) NULL,
	                            [SUB10] [nvarchar](10) NULL,
	                            [SUB11] [nvarchar](10) NULL,
	                            [SUB12] [nvarchar](10) NULL,
	                            [UserName] [nvarchar](50) NULL,
	                            [Password] [nvarchar](50) NULL,
	                            [SchoolBus] [nvarchar](10) NULL,
	                            [SchoolBusRemarks] [nvarchar](50) NULL,
	                            [Scholarship] [bit] NULL,
	                            [ScholarshipSanctioned] [bit] NULL,
	                            [ScholarshipRemarks] [nvarchar](100) NULL,
	                            [AdmissionType] [nvarchar](1) NULL,
	                            [Remarks] [nvarchar](50) NULL,
                             CONSTRAINT [PK_admission] PRIMARY KEY CLUSTERED 
                            (
	                            [admissionID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Admission_SubjectOLD](
	                            [admissionID] [int] NOT NULL,
	                            [SUB1] [nvarchar](10) NULL,
	                            [SUB2] [nvarchar](10) NULL,
	                            [SUB3] [nvarchar](10) NULL,
	                            [SUB4] [nvarchar](10) NULL,
	                            [SUB5] [nvarchar](10) NULL,
	                            [SUB6] [nvarchar](10) NULL,
	                            [SUB7] [nvarchar](10) NULL,
	                            [SUB8] [nvarchar](10) NULL,
	                            [SUB9] [nvarchar](10) NULL,
	                            [SUB10] [nvarchar](10) NULL,
	                            [SUB11] [nvarchar](10) NULL,
	                            [SUB12] [nvarchar](10) NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Admission_Subjects](
	                            [AdmissionID] [int] NULL,
	                            [SubjectID] [int] NULL,
	                            [Selected] [bit] NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Bus_TravelType](
	                            [TravelTypeID] [int] NOT NULL,
	                            [TravelType] [nvarchar](50) NULL,
                             CONSTRAINT [PK_tbl_Bus_TravelTypeID] PRIMARY KEY CLUSTERED 
                            (
	                            [TravelTypeID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Buses](
	                            [BusID] [int] NOT NULL,
	                            [BusNumber] [varchar](15) NOT NULL,
	                            [BusType] [varchar](50) NULL,
	                            [Make] [varchar](50) NULL,
	                            [Model] [varchar](50) NULL,
	                            [EnggNo] [varchar](50) NULL,
	                            [FuelType] [varchar](50) NULL,
	                            [Remarks] [varchar](50) NULL,
	                            [BusCapacity] [int] NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
	                            [BusDriverID] [int] NULL,
	                            [BusConductorID] [int] NULL,
	                            [BusOwnerID] [int] NULL,
	                            [BusRouteID] [int] NULL,
                             CONSTRAINT [PK_tbl_Buses] PRIMARY KEY CLUSTERED 
                            (
	                            [BusID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_BusFacility](
	                            [BusFacilityID] [int] NOT NULL,
	                            [AdmissionID] [int] NOT NULL,
	                            [RouteID] [int] NULL,
	                            [PickupRouteID] [int] NULL,
	                            [MonthlyPay] [int] NULL,
	                            [TravelTypeID] [int] NULL,
	                            [Remarks] [nvarchar](100) NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
                             CONSTRAINT [PK_tbl_BusFacility] PRIMARY KEY CLUSTERED 
                            (
	                            [BusFacilityID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_BusOwner](
	                            [OwnerID] [int] NOT NULL,
	                            [BusOwnerTypeID] [int] NOT NULL,
	                            [OwnerName] [varchar](50) NOT NULL,
	                            [OwnerContact] [varchar](30) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
                             CONSTRAINT [PK_tbl_BusOwner] PRIMARY KEY CLUSTERED 
                            (
	                            [OwnerID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]






                            CREATE TABLE [tbl_BusOwnerType](
	                            [BusOwnerTypeID] [int] NULL,
	                            [BusOwnerType] [nvarchar](50) NULL
                            ) ON [PRIMARY]






                            CREATE TABLE [tbl_BusRoute](
	                            [ID] [int] NULL,
	                            [RouteFrom] [nvarchar](50) NULL,
	                            [RouteTo] [nvarchar](50) NULL,
	                            [Charges] [int] NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Caste](
	                            [Casteid] [int] NOT NULL,
	                            [CasteCode] [nvarchar](50) NULL,
	                            [Description] [nvarchar](50) NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
                             CONSTRAINT [PK_tbl_Caste] PRIMARY KEY CLUSTERED 
                            (
	                            [Casteid] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Category](
	                            [categoryid] [int] NOT NULL,
	                            [categorycode] [nvarchar](50) NOT NULL,
	                            [description] [nvarchar](50) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
                             CONSTRAINT [PK_tbl_category] PRIMARY KEY CLUSTERED 
                            (
	                            [categoryid] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Certificate](
	                            [ID] [int] NOT NULL,
	                            [CERTIFICATENAME] [nvarchar](50) NOT NULL,
	                            [AMOUNT] [decimal](18, 0) NULL,
                             CONSTRAINT [PK_tbl_Certificate] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_College](
	                            [ID] [int] NOT NULL,
	                            [SansthaName] [nvarchar](150) NOT NULL,
	                            [CollegeName] [nvarchar](150) NOT NULL,
	                            [CollegeAddress] [nvarchar](150) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
	                            [i] [image] NULL,
	                            [UDISE] [nvarchar](50) NULL,
	                            [Lang] [int] NULL,
	                            [Validity] [nvarchar](50) NULL,
	                            [CLIENTID] [varchar](10) NULL,
	                            [mnuAccountsMenu] [bit] NULL,
	                            [mnuLibrary] [bit] NULL,
	                            [mnuTC] [bit] NULL,
	                            [mnuSQLExecute] [bit] NULL,
	                            [mnuCollegeInformation] [bit] NULL,
	                            [ServerID] [nvarchar](100) NULL,
	                            [ServerDetails] [nvarchar](500) NULL,
	                            [RefererName] [nvarchar](50) NULL,
	                            [RefererMobile] [nvarchar](21) NULL,
	                            [RefererEmail] [nvarchar](50) NULL,
                             CONSTRAINT [PK_tbl_College] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]






                            CREATE TABLE [tbl_Counter](
	                            [CounterID] [int] NOT NULL,
	                            [CounterName] [nvarchar](50) NULL,
	                            [SystemName] [nvarchar](50) NULL,
                             CONSTRAINT [PK_tbl_Counter] PRIMARY KEY CLUSTERED 
                            (
	                            [CounterID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]






                            CREATE TABLE [tbl_Course](
	                            [courseid] [int] NOT NULL,
	                            [coursename] [nvarchar](50) NOT NULL,
	                            [branchname] [nvarchar](50) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
	                            [SectionId] [int] NULL,
	                            [UniversityID] [int] NULL,
                             CONSTRAINT [PK_tbl_course] PRIMARY KEY CLUSTERED 
                            (
	                            [courseid] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Course_Exam](
	                            [Id] [int] NOT NULL,
	                            [CourseID] [int] NOT NULL,
	                            [CourseExam] [nvarchar](50) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
                             CONSTRAINT [PK_tbl_Course_Exam] PRIMARY KEY CLUSTERED 
                            (
	                            [Id] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Course_Next](
	                            [CNID] [int] NOT NULL,
	                            [CurrentCourseID] [int] NULL,
	                            [NextCourseID] [int] NULL,
                             CONSTRAINT [PK_tbl_NextClass] PRIMARY KEY CLUSTERED 
                            (
	                            [CNID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]






                            CREATE TABLE [tbl_Division](
	                            [ID] [int] NOT NULL,
	                            [DivisionName] [nvarchar](50) NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
                             CONSTRAINT [PK_tbl_SectionName] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]






                            CREATE TABLE [tbl_Exam_Marks](
	                            [ID] [int] NOT NULL,
	                            [CourseId] [int] NULL,
	                            [ExamId] [int] NULL,
	                            [studentId] [int] NULL,
                             CONSTRAINT [PK_tbl_Exam_Marks] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Faculty](
	                            [facultyid] [int] NOT NULL,
	                            [facultyname] [nvarchar](50) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
                             CONSTRAINT [PK_tbl_Faculty] PRIMARY KEY CLUSTERED 
                            (
	                            [facultyid] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Fees_Head_Master](
	                            [FeesHeadMasterID] [int] NOT NULL,
	                            [srno] [int] NOT NULL,
	                            [CourseID] [int] NOT NULL,
	                            [FeesTypeID] [int] NULL,
	                            [FeesHeadTypeID] [int] NOT NULL,
	                            [FeesHeadAmount] [decimal](18, 2) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
	                            [TranTypeID] [int] NULL,
	                            [ExamClassId] [int] NULL,
	                            [AcademicYear] [nvarchar](50) NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Fees_Type](
	                            [feestypeid] [int] NOT NULL,
	                            [feestype] [nvarchar](50) NOT NULL,
	                            [description] [nvarchar](50) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
                             CONSTRAINT [PK_tbl_Fees_Type] PRIMARY KEY CLUSTERED 
                            (
	                            [feestypeid] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]






                            CREATE TABLE [tbl_FeesHeadType](
	                            [FeesHeadTypeID] [int] NOT NULL,
	                            [FeesHeadName] [nvarchar](50) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
	                            [FType] [nvarchar](50) NOT NULL,
                             CONSTRAINT [PK_tbl_FeesHeadType] PRIMARY KEY CLUSTERED 
                            (
	                            [FeesHeadTypeID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_GOIStatus](
	                            [ID] [int] NOT NULL,
	                            [GOIStatus] [nvarchar](50) NULL,
                             CONSTRAINT [PK_tbl_GOIStatus] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]






                            CREATE TABLE [tbl_Library_Book_Category](
	                            [ID] [int] NOT NULL PRIMARY KEY,
	                            [BookCategory] [nvarchar](255) NULL
                            ) ON [PRIMARY]






                            CREATE TABLE [tbl_Library_Books](
	                            [ID] [int] NOT NULL,
	                            [AccNo] [nvarchar](50) NOT NULL,
	                            [NameOfBook] [nvarchar](255) NULL,
	                            [Author] [nvarchar](255) NULL,
	                            [ISBN] [nvarchar](50) NULL,
	                            [Description] [nvarchar](100) NULL,
	                            [Language] [nvarchar](50) NULL,
	                            [BookCategoryID] [int] NULL,
	                            [PublishedYear] [nvarchar](50) NULL,
	                            [RackLocation] [nvarchar](50) NULL,
	                            [AvailableQuantity] [int] NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
	                            [BookStatus] [nvarchar](50) NULL,
                             CONSTRAINT [PK_tbl_Library_Books_1] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Library_Card](
	                            [ID] [int] NOT NULL,
	                            [AdmissionID] [int] NULL,
	                            [GRN] [nvarchar](50) NULL,
	                            [StudentID] [int] NULL,
	                            [AccNo] [nvarchar](50) NULL,
	                            [DateOfIssue] [date] NULL,
	                            [DateOfReturn] [date] NULL,
	                            [Fine] [int] NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
	                            [ExpectedDateofReturn] [date] NULL,
	                            [BookStatus] [nvarchar](50) NULL,
	                            [CardID] [nvarchar](50) NULL,
                             CONSTRAINT [PK_tbl_Library_Card] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Login](
	                            [id] [int] NOT NULL,
	                            [fullname] [nvarchar](50) NOT NULL,
	                            [userName] [nvarchar](50) NOT NULL,
	                            [password] [nvarchar](50) NOT NULL,
	                            [emailID] [nvarchar](150) NOT NULL,
	                            [mobileno] [nvarchar](10) NOT NULL,
	                            [status] [int] NOT NULL,
	                            [userType] [nvarchar](1) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
	                            [CntCode] [nvarchar](10) NULL,
	                            [Active] [bit] NULL,
                             CONSTRAINT [PK_tbl_login] PRIMARY KEY CLUSTERED 
                            (
	                            [id] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Login_Credential](
	                            [User_Id] [int] NOT NULL,
	                            [mnuMasterEntries] [bit] NULL,
	                            [mnuStudentRegistration] [bit] NULL,
	                            [mnuFeesType] [bit] NULL,
	                            [mnuFeesTypeHead] [bit] NULL,
	                            [mnuFeesHeadMaster] [bit] NULL,
	                            [mnuCategory] [bit] NULL,
	                            [mnuCourseMaster] [bit] NULL,
	                            [mnuCourseExamDefinition] [bit] NULL,
	                            [mnuExamFeesDefinition] [bit] NULL,
	                            [mnuMiscellaneousFees] [bit] NULL,
	                            [mnuAdmissionFeesDefinition] [bit] NULL,
	                            [mnuFacultyDefinition] [bit] NULL,
	                            [mnuSubject] [bit] NULL,
	                            [mnuAdmissionRegisterTopMenu] [bit] NULL,
	                            [mnuNewAdmission] [bit] NULL,
	                            [mnuAdmissionRegister] [bit] NULL,
	                            [mnuTransactions] [bit] NULL,
	                            [mnuFeesMaster] [bit] NULL,
	                            [mnuAdmissionFeesInstallment] [bit] NULL,
	                            [mnuReprintReceipt] [bit] NULL,
	                            [mnuOtherFees] [bit] NULL,
	                            [mnuStudentReport] [bit] NULL,
	                            [mnuCertificates] [bit] NULL,
	                            [mnuTCCertificate] [bit] NULL,
	                            [mnuStudentLedger] [bit] NULL,
	                            [mnuUtility] [bit] NULL,
	                            [mnuUserLoginMaster] [bit] NULL,
	                            [mnuCollegeInformation] [bit] NULL,
	                            [mnuAcademicYear] [bit] NULL,
	                            [mnuMinimizeAll] [bit] NULL,
	                            [mnuMaximizeAll] [bit] NULL,
	                            [mnuReports] [bit] NULL,
	                            [mnuDailyCashReportAll] [bit] NULL,
	                            [mnuBusFacility] [bit] NULL,
	                            [mnuStudentBusRegistration] [bit] NULL,
	                            [mnuBusDriverConsductorReg] [bit] NULL,
	                            [mnuBusEntry] [bit] NULL,
	                            [mnuAdmissionEdit] [bit] NULL,
	                            [mnuAssignRollNumber] [bit] NULL,
	                            [mnuAssignGRN] [bit] NULL,
	                            [mnuEntryCancellation] [bit] NULL,
	                            [mnuTCManagement] [bit] NULL,
	                            [mnuLibrary] [bit] NULL,
	                            [mnuAccountsMenu] [bit] NULL,
	                            [mnuUniversityExam] [bit] NULL,
	                            [mnuSetting] [bit] NULL,
	                            [mnuManualTC] [bit] NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Login_Credential2](
	                            [ID] [int] NOT NULL,
	                            [BusFacility] [bit] NOT NULL,
	                            [Liabrary] [bit] NOT NULL,
	                            [Fees] [bit] NOT NULL,
	                            [Attendance] [bit] NOT NULL,
	                            [Utility] [bit] NOT NULL,
                             CONSTRAINT [PK_tbl_Login_Credential] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Login_Credential555](
	                            [UserId] [int] NOT NULL,
	                            [Admission] [bit] NOT NULL,
	                            [AdmissionRegister] [bit] NOT NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Manual_Bonafied](
	                            [ID] [int] NOT NULL,
	                            [BonafiedNumber] [int] NULL,
	                            [BonafiedDate] [date] NULL,
	                            [StudentFullName] [nvarchar](100) NULL,
	                            [CourseID] [int] NULL,
	                            [AcademicYear] [nvarchar](9) NULL,
	                            [DOB] [date] NULL,
	                            [DOBINWORDS] [nvarchar](500) NULL,
	                            [UserID] [int] NULL,
	                            [DateModified] [datetime] NULL,
	                            [CasteID] [int] NULL,
	                            [CategoryID] [int] NULL,
                             CONSTRAINT [PK_tbl_Manual_Bonafied] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Master_Credential](
	                            [mnuAccountsMenu] [bit] NULL,
	                            [mnuLibrary] [bit] NULL,
	                            [mnuTC] [bit] NULL,
	                            [mnuCollegeInformation] [bit] NULL,
	                            [mnuSQLExecute] [bit] NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Miscellaneous_Fees](
	                            [MFID] [int] NOT NULL,
	                            [MFName] [nvarchar](50) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
                             CONSTRAINT [PK__Miscellaneous_Fees] PRIMARY KEY CLUSTERED 
                            (
	                            [MFID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Modules](
	                            [mod] [nvarchar](50) NOT NULL,
	                            [val] [bit] NOT NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Parameters](
	                            [FieldName] [nvarchar](50) NOT NULL,
	                            [FieldVal] [nvarchar](50) NOT NULL,
                             CONSTRAINT [PK_tbl_Printer] PRIMARY KEY CLUSTERED 
                            (
	                            [FieldName] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Religion](
	                            [ID] [int] NULL,
	                            [Religion] [nvarchar](20) NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Sections](
	                            [ID] [int] NOT NULL,
	                            [Sections] [nvarchar](50) NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
                             CONSTRAINT [PK_tbl_Sections] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Setting](
	                            [ID] [int] NOT NULL,
	                            [setting] [nvarchar](50) NULL,
	                            [settingvalue] [nvarchar](50) NULL,
	                            [settingType] [nvarchar](50) NULL,
	                            [SettingDescription] [nvarchar](100) NULL,
                             CONSTRAINT [PK_tbl_Setting] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Student](
	                            [studentID] [int] NOT NULL,
	                            [firstname] [nvarchar](50) NOT NULL,
	                            [middlename] [nvarchar](50) NOT NULL,
	                            [lastname] [nvarchar](50) NOT NULL,
	                            [mothername] [nvarchar](50) NULL,
	                            [gender] [nvarchar](6) NULL,
	                            [DOB] [date] NOT NULL,
	                            [nationality] [nvarchar](10) NULL,
	                            [Address] [nvarchar](50) NULL,
	                            [emailid] [nvarchar](50) NULL,
	                            [mobile] [nvarchar](50) NULL,
	                            [mobile2] [nvarchar](50) NULL,
	                            [categoryid] [int] NOT NULL,
	                            [religion] [nvarchar](50) NULL,
	                            [aadharcard] [nvarchar](16) NULL,
	                            [minority] [nvarchar](50) NOT NULL,
	                            [documents] [nvarchar](100) NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
	                            [FatherFullName] [nvarchar](50) NULL,
	                            [PlaceOfBirth] [nvarchar](50) NULL,
	                            [DOBInWords] [nvarchar](200) NULL,
	                            [PRNNumber] [nvarchar](50) NULL,
	                            [GRN] [int] NULL,
	                            [StatusID] [int] NULL,
	                            [AdmissionClass] [int] NULL,
	                            [CasteID] [int] NULL,
	                            [BankDetails] [nvarchar](150) NULL,
	                            [photo] [varbinary](max) NULL,
	                            [Std01] [nvarchar](50) NULL,
	                            [Std02] [nvarchar](50) NULL,
                             CONSTRAINT [PK_tbl_student] PRIMARY KEY CLUSTERED 
                            (
	                            [studentID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]







                            CREATE TABLE [tbl_StudentDocuments](
	                            [studentid] [int] NOT NULL,
	                            [documentnumber] [int] NOT NULL,
	                            [boardname] [nvarchar](50) NOT NULL,
	                            [schoolname] [nvarchar](50) NOT NULL,
	                            [yearofpassing] [nvarchar](4) NOT NULL,
	                            [percentage] [decimal](5, 2) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_StudentStatus](
	                            [statusid] [int] NOT NULL,
	                            [status] [nvarchar](20) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
                             CONSTRAINT [PK_tbl_StudentStatus] PRIMARY KEY CLUSTERED 
                            (
	                            [statusid] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_SubCaste](
	                            [ID] [int] NOT NULL,
	                            [SubCaste] [nvarchar](50) NULL,
	                            [Description] [nvarchar](50) NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
                             CONSTRAINT [PK_tbl_SubCaste] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Subject](
	                            [ID] [int] NOT NULL,
	                            [CourseID] [int] NOT NULL,
	                            [SubjectCode] [nvarchar](50) NOT NULL,
	                            [SubjectName] [nvarchar](50) NOT NULL,
	                            [Medium] [nvarchar](3) NULL,
	                            [TPB] [nvarchar](1) NULL,
	                            [Compulsary] [nvarchar](1) NULL,
	                            [Semister] [smallint] NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
                             CONSTRAINT [PK_tbl_subject] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_System](
	                            [systemID] [nvarchar](100) NOT NULL,
	                            [systemType] [nvarchar](50) NOT NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_System_Alert](
	                            [ID] [int] NULL,
	                            [AlertMessage1] [nvarchar](max) NULL,
	                            [AlertMessage2] [nvarchar](max) NULL
                            ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]







                            CREATE TABLE [tbl_System_Check](
	                            [ID] [int] NULL,
	                            [LastChecked] [nvarchar](100) NULL,
	                            [NextCheck] [nvarchar](100) NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_TCDetails](
	                            [AdmissionID] [int] NULL,
	                            [TCHandOverTo] [nvarchar](150) NULL,
	                            [TCHandOverDate] [date] NULL,
	                            [TCStatus] [nvarchar](50) NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
	                            [PrintStatus] [int] NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_TCStatus](
	                            [ID] [int] NOT NULL,
	                            [AdmissionID] [int] NOT NULL,
	                            [TCStatus] [nvarchar](50) NULL,
	                            [Remarks] [nvarchar](250) NULL,
	                            [Conduct] [nvarchar](50) NULL,
	                            [DateOfLeaving] [date] NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
	                            [AdmissionDate] [date] NULL,
	                            [Result] [nvarchar](50) NULL,
	                            [AdmittedInClassID] [int] NULL,
	                            [LeftInClassID] [int] NULL,
	                            [RegisterNumber] [nvarchar](10) NULL,
                             CONSTRAINT [PK_tbl_TCStatus] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_Temp_Report](
	                            [F1] [nvarchar](50) NULL,
	                            [F2] [nvarchar](50) NULL,
	                            [F3] [nvarchar](50) NULL,
	                            [F4] [nvarchar](50) NULL,
	                            [F5] [int] NULL,
	                            [F6] [int] NULL,
	                            [F7] [int] NULL,
	                            [F8] [nvarchar](50) NULL,
	                            [F9] [nvarchar](50) NULL,
	                            [F10] [nvarchar](50) NULL,
	                            [F11] [nvarchar](50) NULL,
	                            [F12] [nvarchar](50) NULL,
	                            [F13] [nvarchar](50) NULL,
	                            [F14] [nvarchar](50) NULL,
	                            [F15] [nvarchar](50) NULL
                            ) ON [PRIMARY]






                            CREATE TABLE [tbl_TimeLime](
	                            [TimeLineID] [bigint] NOT NULL,
	                            [EntryDate] [date] NULL,
	                            [EntryTime] [time](7) NULL,
	                            [User_ID] [int] NULL,
	                            [TransactionType] [nvarchar](50) NULL,
	                            [ActionTaken] [nvarchar](50) NULL,
	                            [VchNo] [int] NULL,
	                            [Description] [nvarchar](50) NULL,
	                            [TotalAmount] [int] NULL,
	                            [SystemName] [nvarchar](50) NULL,
                             CONSTRAINT [PK_tbl_TimeLime] PRIMARY KEY CLUSTERED 
                            (
	                            [TimeLineID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_TransactionDetail](
	                            [TransactionID] [int] NOT NULL,
	                            [FeesHeadMasterID] [int] NOT NULL,
	                            [FeesHeadTypeID] [int] NOT NULL,
	                            [FeesHeadAmount] [decimal](18, 2) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
	                            [Status] [int] NULL,
	                            [EX13] [int] NULL,
	                            [EX12] [int] NULL,
	                            [EX11] [int] NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_TransactionMaster](
	                            [transactionID] [int] NOT NULL,
	                            [TranTypeID] [int] NOT NULL,
	                            [TranTypeNo] [int] NOT NULL,
	                            [studentID] [int] NOT NULL,
	                            [trandate] [date] NOT NULL,
	                            [TotalDebit] [decimal](18, 2) NULL,
	                            [TotalCredit] [decimal](18, 2) NULL,
	                            [AdmissionID] [int] NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
	                            [PaymentMode] [nvarchar](50) NULL,
	                            [PaymentDetails] [nvarchar](150) NULL,
	                            [TransactionStatus] [int] NULL,
	                            [AcademicYear] [nvarchar](9) NULL,
	                            [TranIni] [nvarchar](10) NULL,
	                            [ExClassId] [int] NULL,
	                            [SubjectsQuantity] [int] NULL,
	                            [CourseId] [int] NULL,
	                            [CounterID] [int] NULL,
	                            [EX04] [int] NULL,
	                            [EX05] [int] NULL,
	                            [OldBalanceFees] [nvarchar](1) NULL,
	                            [SectionID] [int] NULL,
	                            [feestypeid] [int] NULL,
	                            [Remarks] [nvarchar](50) NULL,
                             CONSTRAINT [PK_tbl_transactionMaster] PRIMARY KEY CLUSTERED 
                            (
	                            [transactionID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_TranType](
	                            [TranTypeID] [int] NOT NULL,
	                            [TranType] [nvarchar](50) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
	                            [TranIni] [nvarchar](50) NULL,
                             CONSTRAINT [PK_tbl_TranType] PRIMARY KEY CLUSTERED 
                            (
	                            [TranTypeID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_University](
	                            [ID] [int] NOT NULL,
	                            [UniversityName] [nvarchar](50) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
                             CONSTRAINT [PK_tbl_University] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_University_Exam_Details](
	                            [ID] [int] NULL,
	                            [AdmissionId] [int] NULL,
	                            [StudentId] [int] NULL,
	                            [FeesPaidToUniversity] [int] NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_University_Exam_Master](
	                            [ID] [int] NOT NULL,
	                            [TranDate] [date] NULL,
	                            [CLASSID] [int] NULL,
	                            [SEMISTERid] [int] NULL,
	                            [ACADEMICYEAR] [nvarchar](9) NULL,
	                            [TOTALSTUDENTS] [int] NULL,
	                            [GRANDTOTAL] [int] NULL,
                             CONSTRAINT [PK_tbl_University_Exam_Master] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [tbl_User_Log](
	                            [ID] [int] NOT NULL,
	                            [UserId] [int] NOT NULL,
	                            [LoginTime] [datetime] NULL,
	                            [LogoutTime] [datetime] NULL,
                             CONSTRAINT [PK_tbl_User_Log] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [Temp_HeadWiseAmount](
	                            [FeesHeadName] [nvarchar](50) NULL,
	                            [trandate] [date] NULL,
	                            [Amount] [int] NULL,
	                            [courseID] [int] NULL,
	                            [AcademicYear] [nvarchar](50) NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [Z_ManualTC_Caste](
	                            [Casteid] [int] NOT NULL,
	                            [CasteCode] [nvarchar](50) NULL,
	                            [Description] [nvarchar](50) NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
                             CONSTRAINT [PK_Z_ManualTC_Caste] PRIMARY KEY CLUSTERED 
                            (
	                            [Casteid] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [Z_ManualTC_College](
	                            [ID] [int] NOT NULL,
	                            [SANSTHANAME] [nvarchar](100) NULL,
	                            [COLLEGENAME] [nvarchar](100) NULL,
	                            [ADDRESS] [nvarchar](100) NULL,
                             CONSTRAINT [PK_Z_ManualTC_College] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [Z_ManualTC_Course](
	                            [CourseID] [int] NOT NULL,
	                            [CourseName] [nvarchar](50) NULL,
	                            [UserID] [int] NULL,
	                            [DateModified] [datetime] NULL,
	                            [SectionID] [int] NULL,
                             CONSTRAINT [PK_Z_ManualTC_Course] PRIMARY KEY CLUSTERED 
                            (
	                            [CourseID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [Z_ManualTC_Log](
	                            [ID] [int] NOT NULL,
	                            [Z_ManualTC_StudentData_ID] [int] NULL,
	                            [TCTYPEID] [int] NULL,
	                            [UserID] [int] NULL,
	                            [DateModified] [datetime] NULL,
                             CONSTRAINT [PK_Z_ManualTC_Log] PRIMARY KEY CLUSTERED 
                            (
	                            [ID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [Z_ManualTC_Sections](
	                            [SectionID] [int] NOT NULL,
	                            [Sections] [nvarchar](50) NULL,
	                            [User_ID] [int] NULL,
	                            [DateModified] [datetime] NULL,
                             CONSTRAINT [PK_Z_ManualTC_Sections] PRIMARY KEY CLUSTERED 
                            (
	                            [SectionID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [Z_ManualTC_StudentData](
	                            [Id] [int] NOT NULL,
	                            [SectionID] [int] NULL,
	                            [TCNumber] [nvarchar](10) NULL,
	                            [TCDate] [date] NULL,
	                            [RegisterNumber] [nvarchar](10) NULL,
	                            [StudentName] [nvarchar](50) NULL,
	                            [FatherName] [nvarchar](50) NULL,
	                            [MotherName] [nvarchar](50) NULL,
	                            [CasteID] [int] NULL,
	                            [Nationality] [nvarchar](50) NULL,
	                            [DOB] [date] NULL,
	                            [DOBInWords] [nvarchar](100) NULL,
	                            [PlaceOfBirth] [nvarchar](50) NULL,
	                            [DOA] [date] NULL,
	                            [AdmissionCourseID] [int] NULL,
	                            [DOL] [date] NULL,
	                            [LeavingCourseID] [int] NULL,
	                            [Subject1] [int] NULL,
	                            [Subject2] [int] NULL,
	                            [Subject3] [int] NULL,
	                            [Subject4] [int] NULL,
	                            [Subject5] [int] NULL,
	                            [Attendance] [nvarchar](50) NULL,
	                            [Dues] [nvarchar](50) NULL,
	                            [Conduct] [nvarchar](50) NULL,
	                            [GeneralRemarks] [nvarchar](100) NULL,
	                            [TCTypeID] [int] NULL,
                             CONSTRAINT [PK_ManualTC_StudentData] PRIMARY KEY CLUSTERED 
                            (
	                            [Id] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [Z_ManualTC_StudentData_Master](
	                            [Id] [int] NULL,
	                            [TCTypeID] [int] NULL
                            ) ON [PRIMARY]







                            CREATE TABLE [Z_ManualTC_Subject](
	                            [SubjectID] [int] NOT NULL,
	                            [CourseID] [int] NOT NULL,
	                            [SubjectName] [nvarchar](50) NOT NULL,
	                            [User_ID] [int] NOT NULL,
	                            [DateModified] [datetime] NOT NULL,
                             CONSTRAINT [PK_Z_ManualTC_Subject] PRIMARY KEY CLUSTERED 
                            (
	                            [SubjectID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]







                            CREATE TABLE [Z_ManualTC_TCType](
	                            [TCTypeID] [int] NOT NULL,
	                            [TCType] [nvarchar](50) NULL,
                             CONSTRAINT [PK_ManualTC_TCType] PRIMARY KEY CLUSTERED 
                            (
	                            [TCTypeID] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY] ";

                // The command carries the whole script as one batch. No batch separators are
                // needed, because CREATE TABLE, unlike CREATE PROCEDURE, may share a batch with
                // other statements. Every table, and the large-value data named in the
                // TEXTIMAGE_ON clauses, goes to the PRIMARY filegroup, which every database has.
                SqlCommand cmd = new SqlCommand(script, conn);
                // Opened after the command is built; only Open and ExecuteNonQuery contact the
                // server.
                conn.Open();
                
                // One round trip sends the whole script, and the default 30 second command timeout
                // applies to the batch as a whole. If any statement raises an error,
                // ExecuteNonQuery throws a SqlException and the success text below is skipped.
                cmd.ExecuteNonQuery();
                // Written only when ExecuteNonQuery returned without an exception, replacing the
                // previous status.
                lblAlert1.Text = "Tables SucessFully Created.";
                // Close returns the connection to the pool; the finally below also releases it
                // when the batch fails.
                conn.Close();
                
            }
            catch (Exception ex)
            {
                // Full exception text, as in the create step. The tables created before the
                // failing statement remain in the database, so a retry meets them again and stops
                // at the first one that already exists.
                lblAlert1.Text = ex.ToString();

            }
            finally
            {
                // Releases the connection after either path, whether the batch ran to the end or
                // broke off with an error.
                conn.Dispose();
            }

        }

        /// <summary>
        /// Creates the stored procedures the rest of the program calls: insert and update pairs
        /// that write the listed columns of one table row, with updates matched by key, plus a few
        /// procedures that only read. SQL Server does not accept several CREATE PROCEDURE
        /// statements in one batch, so the text is sent piece by piece over a single open
        /// connection. As with the table step, every procedure is a plain CREATE, so a second run
        /// stops at the first procedure that already exists.
        /// </summary>
        private void cmdCreateStoredProcedure_Click(object sender, EventArgs e)
        {
            // Same box and same rule as the table step: the procedures are created in whichever
            // database it names now. They write to and read from the tables made by
            // cmdCreateTables_Click, so they only work once those tables exist.
            string dbName = txtDBName.Text;
            // Opening straight into dbName puts the procedures into that database without any USE
            // statement in their text. A missing database makes Open throw, which ends in the
            // catch before any procedure is sent.
            SqlConnection conn = new SqlConnection("Data Source=" + cmbServerList.Text +
                ";Integrated Security=True;database=" + dbName);
            // Covers opening the connection and every batch of the loop; the first exception ends
            // the loop, skips the remaining procedures and goes to the catch.
            try
            {
                // The command serves only as a holder: its CommandText is this whole text at first
                // and is then replaced by each piece before it runs. Every procedure must begin
                // with CREATE PROC in upper case at the start of a line, with indentation allowed,
                // because the split cuts only there; a body holding such a line would be cut in
                // two. Example for usp_tbl_Course_ExamSelect: @Id = 5 returns the row with Id 5,
                // while a NULL @Id returns every row, because the @Id IS NULL branch is true for
                // all of them.
                SqlCommand cmd = new SqlCommand(@"CREATE PROCEDURE [SPForAdmissionReg]
                                                AS
                                                BEGIN

                                                SELECT     tbl_Fees_Head_Master.FeesHeadMasterID, tbl_Fees_Head_Master.srno, tbl_FeesHeadType.FeesHeadName, tbl_Fees_Head_Master.FeesHeadAmount, 
                                                                      tbl_Fees_Head_Master.User_ID, tbl_Fees_Head_Master.DateModified
                                                FROM         tbl_Fees_Head_Master INNER JOIN
                                                                      tbl_FeesHeadType ON tbl_Fees_Head_Master.FeesHeadTypeID = tbl_FeesHeadType.FeesHeadTypeID
                      
                                                                      end
 
CREATE PROCEDURE [SPRO_ACADEMICYEAR_INSERT]
	@ID INT, @AcademicYear VARCHAR (9),
	@defaultYear INT,
	@User_ID INT, @DateModified DATETIME
AS
BEGIN
	INSERT INTO [dbo].[tbl_AcademicYear]
           ([ID]
           ,[AcademicYear]
           ,[defaultYear]
           ,[User_ID]
           ,[DateModified])
     VALUES
           (@ID
           ,@AcademicYear
           ,@defaultYear
           ,@User_ID
           ,@DateModified)
END
 
CREATE PROCEDURE [SPRO_ACADEMICYEAR_UPDATE]
	@ID INT, @AcademicYear VARCHAR (9),
	@defaultYear INT,
	@User_ID INT, @DateModified DATETIME
AS
BEGIN

UPDATE [dbo].[tbl_AcademicYear]
   SET  [AcademicYear] = @AcademicYear
      ,[defaultYear] = @defaultYear
      ,[User_ID] = @User_ID
      ,[DateModified] =@DateModified
 WHERE [id] = @ID
 
END
 
CREATE PROC [SPRO_ACCOUNTS_INSERT] 
    @ID int,
    @FullName varchar(150) = NULL,
    @Address varchar(150) = NULL,
    @ContactNumber varchar(50) = NULL,
    @EmailID varchar(50) = NULL,
    @User_ID int,
    @DateModified datetime
AS 
	SET NOCOUNT ON 
	SET XACT_ABORT ON  
	
	BEGIN TRAN
	
	INSERT INTO [tbl_Acc_Account] ([ID], [FullName], [Address], [ContactNumber], [EmailID], [User_ID], [DateModified])
	SELECT @ID, @FullName, @Address, @ContactNumber, @EmailID, @User_ID, @DateModified
	
	-- Begin Return Select <- do not remove
	SELECT [ID], [FullName], [Address], [ContactNumber], [EmailID], [User_ID], [DateModified]
	FROM   [tbl_Acc_Account]
	WHERE  [ID] = @ID
	-- End Return Select <- do not remove
               
	COMMIT
 
CREATE PROC [SPRO_ACCOUNTS_UPDATE] 
    @ID int,
    @FullName varchar(150) = NULL,
    @Address varchar(150) = NULL,
    @ContactNumber varchar(50) = NULL,
    @EmailID varchar(50) = NULL,
    @User_ID int,
    @DateModified datetime
AS 
	SET NOCOUNT ON 
	SET XACT_ABORT ON  
	
	BEGIN TRAN

	UPDATE [tbl_Acc_Account]
	SET    [FullName] = @FullName, [Address] = @Address, [ContactNumber] = @ContactNumber, [EmailID] = @EmailID, [User_ID] = @User_ID, [DateModified] = @DateModified
	WHERE  [ID] = @ID
	
	SELECT [ID], [FullName], [Address], [ContactNumber], [EmailID], [User_ID], [DateModified]
	FROM   [tbl_Acc_Account]
	WHERE  [ID] = @ID	

	COMMIT
 
 
CREATE PROC [SPRO_ACCOUNTSVOUCHER_INSERT] 
    @ID int,
    @VoucherDate date = NULL,
    @AccountID int,
    @PaidFor varchar(150) = NULL,
    @Amount int = NULL,
    @User_Id int = NULL,
    @DateModified datetime = NULL,
    @Status int = NULL,
    @PaymentMode varchar(50) = NULL,
    @Remarks varchar(150) = NULL,
    @PaymentDetails varchar(150) = NULL,
    @AmountInWords varchar(150) = NULL,
	@SectionID int = NULL,
	@AccountHeadID int = NULL

AS 
	
	INSERT INTO [tbl_Acc_Voucher] ([ID], [VoucherDate], [AccountID], [PaidFor], [Amount], [User_Id], [DateModified], [Status], [PaymentMode], [Remarks], [PaymentDetails], [AmountInWords],[SectionID],[AccountHeadID])
	SELECT @ID, @VoucherDate, @AccountID, @PaidFor, @Amount, @User_Id, @DateModified, @Status, @PaymentMode, @Remarks, @PaymentDetails, @AmountInWords, @SectionID , @AccountHeadID
 
 
CREATE PROC [SPRO_ACCOUNTSVOUCHER_UPDATE] 
    @ID int,
    @VoucherDate date = NULL,
    @AccountID int,
    @PaidFor varchar(150) = NULL,
    @Amount int = NULL,
    @User_Id int = NULL,
    @DateModified datetime = NULL,
    @Status int = NULL,
    @PaymentMode varchar(50) = NULL,
    @Remarks varchar(150) = NULL,
    @PaymentDetails varchar(150) = NULL,
    @AmountInWords varchar(150) = NULL,
	@SectionID int = null,
	@AccountHeadID int = NULL

AS 

	UPDATE [tbl_Acc_Voucher]
	SET    [VoucherDate] = @VoucherDate, [AccountID] = @AccountID, [PaidFor] = @PaidFor, [Amount] = @Amount, [User_Id] = @User_Id, [DateModified] = @DateModified, [Status] = @Status, [PaymentMode] = @PaymentMode, [Remarks] = @Remarks, [PaymentDetails] = @PaymentDetails, [AmountInWords] = @AmountInWords , [SectionID]= @SectionID , [AccountHeadID]= @AccountHeadID 
	WHERE  [ID] = @ID
 
 
CREATE PROCEDURE [SPRO_ADMISSION_INSERT]
@admissionID int,
@studentid int,
@courseid int, 
@admissionDate datetime,
@admissionyear varchar(9),
@FeesTypeID int, 
@TotalFees decimal(18,2),
@StatusID int,
@FeesHeadMasterID int,
@User_ID int , 
@DateModified datetime,
@PreviousCollege varchar(150),
@GRN varchar(50),
@BankDetails varchar (150),
@GOIStatus varchar(15)
AS
BEGIN
INSERT INTO [dbo].[tbl_admission]
           ([admissionID]
           ,[studentid]
           ,[courseid]
           ,[admissionDate]
           ,[admissionyear]
           ,[FeesTypeID]
           ,[TotalFees]
           ,[StatusID]
           ,[FeesHeadMasterID]
           ,[User_ID]
           ,[DateModified]
           ,[PreviousCollege]
           ,[GRN]
           ,[bankdetails]
           ,[GOIStatus]
           )
           
     VALUES
           (@admissionID,  
           @studentid,  
           @courseid,  
           @admissionDate,
           @admissionyear, 
           @FeesTypeID,  
           @TotalFees, 
           @StatusID,  
           @FeesHeadMasterID,
           @User_ID,  
           @DateModified,
           @PreviousCollege,
           @GRN,
           @BankDetails,
           @GOIStatus
           )
END
 
 
 
CREATE PROCEDURE [SPRO_ADMISSION_UPDATE]
@admissionID	INT,
 @studentid INT,
  @courseid int, 
  @admissionDate datetime,
   @admissionyear varchar(9),
    @FeesTypeID int, 
    @TotalFees decimal(18,2),
	   @StatusID int,
	   @FeesHeadMasterID int,
      @User_ID int , @DateModified datetime,
      @PreviousCollege varchar(150),
      @GRN varchar(50),
      @BankDetails varchar(150),
      @GOIStatus varchar(15)
      
	
AS
BEGIN
UPDATE [dbo].[tbl_admission]
   SET [studentid] = @studentid
      ,[courseid] = @courseid
      ,[admissionDate] = @admissionDate
      ,[admissionyear] = @admissionyear
      ,[FeesTypeID] = @FeesTypeID
      ,[TotalFees] = @TotalFees
      ,[StatusID] = @StatusID
      ,[FeesHeadMasterID] = @FeesHeadMasterID
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified 
      ,[PreviousCollege] = @PreviousCollege
	,[GRN]=@GRN      
	,[BankDetails] = @BankDetails
	,[GOIStatus] = @GOIStatus
 WHERE [admissionID] = @admissionID

END
 
CREATE PROCEDURE [SPRO_BookCategory_INSERT]
@Id INT, @BookCategory nvarchar(50)
AS
BEGIN
	
	INSERT INTO [dbo].[tbl_Library_Book_Category]
           ([Id]
           ,[BookCategory])
     VALUES
           (@Id
           ,@BookCategory)
    
END
 
	CREATE PROCEDURE [SPRO_BookCategory_UPDATE]
	@ID INT, @BookCategory nvarchar(50)
	AS
	BEGIN
		
		UPDATE [dbo].[tbl_Library_Book_Category]
	   SET [BookCategory] = @BookCategory
	     
	 WHERE [ID]= @ID
		    
	END
 
 
CREATE PROCEDURE [SPRO_BUSES_INSERT]
 @BusID int, @BusNumber varchar (10), 
 
  @BusType varchar (50), @make varchar (50), @Model  varchar (50), 
  @EnggNo varchar (50), @FuelType varchar (50), @Remarks varchar (50), 
  @BusCapacity int, @User_ID int , @DateModified datetime
AS
BEGIN
INSERT INTO [dbo].[tbl_Buses]
		([BusID]
		,[BusNumber]
		,[BusType]
		,[make]
		,[Model]
		,[EnggNo]
		,[FuelType]
		,[Remarks]
		,[BusCapacity]
		,[User_ID]
		,[DateModified])
VALUES
		(@BusID
		,@BusNumber
		,@BusType
		,@make
		,@Model
		,@EnggNo
		,@FuelType
		,@Remarks
		,@BusCapacity
		,@User_ID
		,@DateModified) 
END

CREATE PROCEDURE [SPRO_BUSES_UPDATE]
  @BusID int, @BusNumber varchar (10), 
  @BusType varchar (50), @make varchar (50), @Model  varchar (50), 
  @EnggNo varchar (50), @FuelType varchar (50), @Remarks varchar (50), 
  @BusCapacity int, @User_ID int , @DateModified datetime
AS
BEGIN
UPDATE [dbo].[tbl_Buses]
   SET [BusNumber] = @BusNumber 
      ,[BusType] = @BusType 
      ,[make] = @make 
      ,[Model] = @Model 
      ,[EnggNo] = @EnggNo 
      ,[FuelType] = @FuelType 
      ,[Remarks] = @Remarks 
      ,[BusCapacity] = @BusCapacity 
      ,[User_ID] = @User_ID 
      ,[DateModified] = @DateModified 
 WHERE [BusID] = @BusID
END
 
 
CREATE PROCEDURE [SPRO_BUSOWNER_INSERT]
	 @OwnerID INT, @OwnerType varchar (10), @OwnerName varchar (50), @OwnerContact varchar(50) , @User_ID int,
	  @DateModified datetime
AS
BEGIN
	INSERT INTO  [dbo].[tbl_BusOwner]
           ([OwnerID]
           ,[BusOwnerTypeID]
           ,[OwnerName]
           ,[OwnerContact]
           ,[User_ID]
           ,[DateModified])
     VALUES
           (@OwnerID
           ,@OwnerType
           ,@OwnerName
           ,@OwnerContact
           ,@User_ID
           ,@DateModified)
END
 
CREATE PROCEDURE [SPRO_BUSOWNER_UPDATE]
	 @OwnerID int, @OwnerType varchar (10), @OwnerName varchar (50), @OwnerContact varchar(50) , @User_ID int,
	  @DateModified datetime
AS
BEGIN
	UPDATE [dbo].[tbl_BusOwner]
   SET [BusOwnerTypeID] = @OwnerType
      ,[OwnerName] = @OwnerName
      ,[OwnerContact] = @OwnerContact
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
 WHERE [OwnerID] = @OwnerID
END
 
CREATE PROCEDURE [SPRO_CASTE_INSERT]
@CasteId INT, @Castecode VARCHAR(50), @description VARCHAR(50), @User_ID INT, @DateModified DATETIME
AS
BEGIN
	
	INSERT INTO [dbo].[tbl_Caste]
           ([CasteId]
           ,[CasteCode]
           ,[description]
           ,[User_ID]
           ,[DateModified])
     VALUES
           (@CasteId
           ,@Castecode
           ,@description
           ,@User_ID
           ,@DateModified)
    
END
 
CREATE PROCEDURE [SPRO_CASTE_UPDATE]
@CASTEID INT, @CASTEcode VARCHAR(50), @description VARCHAR(50), @User_ID INT, @DateModified DATETIME
AS
BEGIN
	
	UPDATE [dbo].[tbl_Caste]
   SET [CASTEcode] = @CASTEcode
      ,[description] = @description
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
 WHERE [Casteid]= @CASTEID
	    
END
 
CREATE PROCEDURE [SPRO_CATEGORY_INSERT]
@categoryid INT, @categorycode VARCHAR(10), @description VARCHAR(50), @User_ID INT, @DateModified DATETIME
AS
BEGIN
	
	INSERT INTO [dbo].[tbl_category]
           ([categoryid]
           ,[categorycode]
           ,[description]
           ,[User_ID]
           ,[DateModified])
     VALUES
           (@categoryid
           ,@categorycode
           ,@description
           ,@User_ID
           ,@DateModified)
    
END
 
CREATE PROCEDURE [SPRO_CATEGORY_UPDATE]
@categoryid INT, @categorycode VARCHAR(10), @description VARCHAR(50), @User_ID INT, @DateModified DATETIME
AS
BEGIN
	
	UPDATE [dbo].[tbl_category]
   SET [categorycode] = @categorycode
      ,[description] = @description
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
 WHERE [categoryid] = @categoryid
	    
END
 
CREATE PROCEDURE [SPRO_COURSE_INSERT]
	@courseid INT, @coursename VARCHAR (50), @branchname VARCHAR (50), @SectionID INT,
	@User_ID INT, @DateModified DATETIME
AS
BEGIN
	INSERT INTO [dbo].[tbl_course]
           ([courseid]
           ,[coursename]
           ,[branchname]
		   ,[SectionId]
           ,[User_ID]
           ,[DateModified])
     VALUES
           (@courseid
           ,@coursename
           ,@branchname
		   ,@SectionID
           ,@User_ID
           ,@DateModified)
END
 
CREATE PROCEDURE [SPRO_COURSE_UPDATE]
	@courseid INT, @coursename VARCHAR (50), @branchname VARCHAR (50),@SectionID	INT,
	@User_ID INT, @DateModified DATETIME
AS
BEGIN
UPDATE [dbo].[tbl_course]
   SET [coursename] = @coursename
      ,[branchname] = @branchname
	  ,[SectionId] = @SectionID
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
 WHERE courseid = @courseid
 
 
END
 
CREATE PROCEDURE [SPRO_COURSEEXAM_INSERT]
@Id int, @CourseID int, @CourseExam varchar (30), @User_ID int, 
@DateModified datetime
AS
BEGIN
INSERT INTO [dbo].[tbl_Course_Exam]
           ([Id]
           ,[CourseID]
           ,[CourseExam]
           ,[User_ID]
           ,[DateModified])
     VALUES
           (@Id 
           ,@CourseID
           ,@CourseExam
           ,@User_ID
           ,@DateModified)
END
 
CREATE PROC [SPRO_COURSEEXAM_INSERT1] 
    @Id int,
    @CourseID int,
    @CourseExam varchar(30),
    @User_ID int,
    @DateModified datetime
AS 
	SET NOCOUNT ON 
	SET XACT_ABORT ON  
	
	BEGIN TRAN
	
	INSERT INTO [tbl_Course_Exam] ([Id], [CourseID], [CourseExam], [User_ID], [DateModified])
	SELECT @Id, @CourseID, @CourseExam, @User_ID, @DateModified
	
	-- Begin Return Select <- do not remove
	SELECT [Id], [CourseID], [CourseExam], [User_ID], [DateModified]
	FROM   [tbl_Course_Exam]
	WHERE  [Id] = @Id
	-- End Return Select <- do not remove
               
	COMMIT
 
 
CREATE PROCEDURE [SPRO_COURSEEXAM_UPDATE]
@Id int, @CourseID int, @CourseExam varchar (30), @User_ID int, 
@DateModified datetime
AS
BEGIN

UPDATE [dbo].[tbl_Course_Exam]
   SET 
      [CourseID] = @CourseID
      ,[CourseExam] = @CourseExam
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
 WHERE [Id] = @Id

END
 
 
CREATE PROC [SPRO_COURSEEXAM_UPDATE1] 
    @Id int,
    @CourseID int,
    @CourseExam varchar(30),
    @User_ID int,
    @DateModified datetime
AS 
	SET NOCOUNT ON 
	SET XACT_ABORT ON  
	
	BEGIN TRAN

	UPDATE [tbl_Course_Exam]
	SET    [Id] = @Id, [CourseID] = @CourseID, [CourseExam] = @CourseExam, [User_ID] = @User_ID, [DateModified] = @DateModified
	WHERE  [Id] = @Id
	
 

	COMMIT
 
CREATE PROCEDURE [SPRO_FACULTY_INSERT]
	@FACULTYID INT, @FACULTYNAME VARCHAR (50),
	@User_ID INT, @DateModified DATETIME
AS
BEGIN
	INSERT INTO [dbo].[tbl_Faculty]
           ([FACULTYID]
           ,[FACULTYname]
           ,[User_ID]
           ,[DateModified])
     VALUES
           (@FACULTYID
           ,@FACULTYNAME
           ,@User_ID
           ,@DateModified)
END
 
CREATE PROCEDURE [SPRO_FACULTY_UPDATE]
	@FACULTYID INT, @FACULTYNAME VARCHAR (50), 
	@User_ID INT, @DateModified DATETIME
AS
BEGIN
UPDATE [dbo].[tbl_Faculty]
   SET [facultyname] = @FACULTYNAME
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
 WHERE facultyid = @FACULTYID

END
 
 
CREATE PROCEDURE [SPRO_FEESHEADMASTER_EXAM_UPDATE]
@FeesHeadMasterID INT, @srno INT,  @FeesHeadAmount DECIMAL (18,2),
@User_ID int , 
@DateModified datetime

	
AS
BEGIN
UPDATE [dbo].[tbl_Fees_Head_Master]
   SET [FeesHeadAmount] = @FeesHeadAmount
   
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
   
 WHERE ([FeesHeadMasterID] = @FeesHeadMasterID 
		AND [srno] = @srno)
END
 
 
CREATE PROCEDURE [SPRO_FEESHEADMASTER_INSERT]
@FeesHeadMasterID INT, @srno INT, @CourseID INT, @FeesTypeID INT, @FeesHeadTypeID INT,
 @FeesHeadAmount DECIMAL (18,2),@User_ID INT , 
@DateModified DATETIME ,
@TranTypeID int,
@ExamClassId int,
@AcademicYear varchar (9)

	
AS
BEGIN
INSERT INTO [dbo].[tbl_Fees_Head_Master]
           (
           [FeesHeadMasterID], [srno], [CourseID], [FeesTypeID], [FeesHeadTypeID], [FeesHeadAmount], [User_ID], [DateModified], [TranTypeID],[ExamClassId], [AcademicYear]
           )
     VALUES
           (
           @FeesHeadMasterID, @srno, @CourseID, @FeesTypeID, @FeesHeadTypeID, @FeesHeadAmount, @User_ID, @DateModified , @TranTypeID,@ExamClassId,@AcademicYear
           )
END
 
 
CREATE PROCEDURE [SPRO_FEESHEADMASTER_UPDATE]
@FeesHeadMasterID INT, @srno INT, @CourseID INT, @FeesTypeID INT, @FeesHeadTypeID INT,
 @FeesHeadAmount DECIMAL (18,2),@User_ID int , 
@DateModified datetime,
 @TranTypeID int,@ExamClassId int,
 @AcademicYear varchar(9)
	
AS
BEGIN
UPDATE [dbo].[tbl_Fees_Head_Master]
   SET [CourseID] = @CourseID
      ,[FeesTypeID] = @FeesTypeID
      ,[FeesHeadTypeID] = @FeesHeadTypeID
      ,[FeesHeadAmount] = @FeesHeadAmount
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
      , [TranTypeID] = @TranTypeID
      ,[ExamClassId] = @ExamClassId
      ,[AcademicYear] = @AcademicYear
 WHERE ([FeesHeadMasterID] = @FeesHeadMasterID 
		AND [srno] = @srno)
END
 
 
CREATE PROCEDURE [SPRO_FEESHEADTYPE_INSERT]
	@FeesHeadTypeID INT, @FeesHeadName VARCHAR (50),
	@User_ID INT, @DateModified DATETIME , @FType varchar (10)
AS
BEGIN
	INSERT INTO [dbo].[tbl_FeesHeadType]
           ([FeesHeadTypeID]
           ,[FeesHeadName]
           ,[User_ID]
           ,[DateModified]
           ,[FType])
     VALUES
           (@FeesHeadTypeID
           ,@FeesHeadName
           ,@User_ID
           ,@DateModified
           ,@FType)
END
 
CREATE PROCEDURE [SPRO_FEESHEADTYPE_UPDATE]
	@FeesHeadTypeID INT, @FeesHeadName VARCHAR (50), 
	@User_ID INT, @DateModified DATETIME, @FType varchar (10)
AS
BEGIN
UPDATE [dbo].[tbl_FeesHeadType]
   SET [FeesHeadName] = @FeesHeadName
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
      ,[FType] = @FType
 WHERE FeesHeadTypeID = @FeesHeadTypeID

END
 
CREATE PROCEDURE [SPRO_FeesType_INSERT]
	@FeesTypeID INT, @FeesType VARCHAR (4),
	@DESCRIPTION VARCHAR (50),
	@User_ID INT, @DateModified DATETIME
AS
BEGIN
	INSERT INTO [dbo].[tbl_Fees_Type]
           ([FeesTypeid]
           ,[feestype]
           ,[description]
           ,[User_ID]
           ,[DateModified])
     VALUES
           (@FeesTypeID
           ,@FeesType
           ,@DESCRIPTION
           ,@User_ID
           ,@DateModified)
END
 
CREATE PROCEDURE [SPRO_FeesType_UPDATE]
	@FeesTypeid INT, @FeesType VARCHAR (4), 
	@DESCRIPTION VARCHAR (50),
	@User_ID INT, @DateModified DATETIME
AS
BEGIN
UPDATE [dbo].[tbl_Fees_Type]
   SET [FeesType] = @FeesType
	,[description]=@DESCRIPTION
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
 WHERE feestypeid = @FeesTypeid

END
 
CREATE PROCEDURE [SPRO_LOGIN_INSERT]
@id int ,@Fullname varchar(50),@userName varchar(50),@password varchar(50),@emailID varchar(150),@mobileno varchar(10),@status int,@userType varchar (1),@User_ID int,@DateModified datetime
AS
BEGIN
INSERT INTO [dbo].[tbl_login]
           ([id]
           ,[fullname]
           ,[userName]
           ,[password]
           ,[emailID]
           ,[mobileno]
           ,[status]
           ,[userType]
           ,[User_ID]
           ,[DateModified])
     VALUES
           (@id
           ,@Fullname
           ,@userName
           ,@password
           ,@emailID
           ,@mobileno
           ,@status
           ,@userType
           ,@User_ID
           ,@DateModified)
END
 
CREATE PROCEDURE [SPRO_LOGIN_UPDATE]
@id int ,@Fullname varchar(50),@userName varchar(50),@password varchar(50),@emailID varchar(150),@mobileno varchar(10),@status int,@userType varchar (1),@User_ID int,@DateModified datetime
AS
BEGIN
UPDATE [dbo].[tbl_login]
   SET [fullname] = @fullname
      ,[userName] = @userName
      ,[password] = @password
      ,[emailID] = @emailID
      ,[mobileno] = @mobileno
      ,[status] = @status
      ,[userType] = @userType
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
 WHERE [id] = @id
END
 
CREATE PROCEDURE [SPRO_STUDENT_INSERT]
(@studentID int
           ,@firstname varchar(50)
           ,@middlename varchar(50)
           ,@lastname varchar(50)
           ,@mothername varchar(50)
		   ,@FatherFullName varchar(50)
           ,@gender varchar(6)
           ,@DOB date
           ,@DOBInWords varchar(200)
		   ,@PlaceOfBirth varchar(50)
           ,@nationality varchar(10)
           ,@Address varchar(50)
           ,@emailid varchar(50)
           ,@mobile varchar(50)
           ,@mobile2 varchar(50)
           ,@categoryid int
           ,@CasteId int
           ,@religion varchar(50)
           ,@aadharcard varchar(16)
           ,@minority varchar(3)
           ,@documents varchar(100)
           ,@User_ID int
           ,@DateModified datetime
           ,@PRNNumber varchar(50)
           ,@GRN varchar(50)
           ,@StatusID int
           ,@AdmissionClass int
           ,@BankDetails varchar(150)
           
           )
AS
BEGIN
	-- SET NOCOUNT ON added to prevent extra result sets from
	-- interfering with SELECT statements.
	SET NOCOUNT ON;

INSERT INTO [dbo].[tbl_student]
           ([studentID]
           ,[firstname]
           ,[middlename]
           ,[lastname]
           ,[mothername]
           ,[FatherFullName]
           ,[gender]
           ,[DOB]
           ,[DOBInWords]
           ,[PlaceOfBirth]
           ,[nationality]
           ,[Address]
           ,[emailid]
           ,[mobile]
           ,[mobile2]
           ,[categoryid]
           ,[CasteID]
           ,[religion]
           ,[aadharcard]
           ,[minority]
           ,[documents]
           ,[User_ID]
           ,[DateModified]
           ,[PRNNumber]
           ,[GRN]
           ,[StatusID]
           ,[AdmissionClass]
           ,[BankDetails]
           )
     VALUES
           (@studentID
           ,@firstname
           ,@middlename
           ,@lastname
           ,@mothername
           ,@FatherFullName
           ,@gender
           ,@DOB
           ,@DOBInWords
           ,@PlaceOfBirth
           ,@nationality
           ,@Address
           ,@emailid
           ,@mobile
           ,@mobile2
           ,@categoryid
           ,@CasteId
           ,@religion
           ,@aadharcard
           ,@minority
           ,@documents
           ,@User_ID
           ,@DateModified
           ,@PRNNumber
           ,@GRN
           ,@StatusID
           ,@AdmissionClass
           ,@BankDetails)

END
 
CREATE PROCEDURE [SPRO_STUDENT_UPDATE]
(			@studentID int
           ,@firstname varchar(50)
           ,@middlename varchar(50)
           ,@lastname varchar(50)
           ,@mothername varchar(50)
           ,@FatherFullName varchar (50)
           ,@gender varchar(6)
           ,@DOB date
           ,@DOBInWords varchar(200)
           ,@PlaceOfBirth varchar(50)
           ,@nationality varchar(10)
           ,@Address varchar(50)
           ,@emailid varchar(50)
           ,@mobile varchar(50)
           ,@mobile2 varchar(50)
           ,@categoryid int
           ,@CasteId int
           ,@religion varchar(50)
           ,@aadharcard varchar(16)
           ,@minority varchar(3)
           ,@documents varchar(100)
           ,@User_ID int
           ,@DateModified datetime
           ,@PRNNumber varchar(50)
           ,@BankDetails varchar(150)
            )
AS
BEGIN
	-- SET NOCOUNT ON added to prevent extra result sets from
	-- interfering with SELECT statements.
	SET NOCOUNT ON;

UPDATE [dbo].[tbl_student]
   SET 
      [firstname] = @firstname
      ,[middlename] = @middlename
      ,[lastname] = @lastname
      ,[mothername] = @mothername
      ,[FatherFullName] = @FatherFullName
      ,[gender] = @gender
      ,[DOB] = @DOB
      ,[DOBInWords] = @DOBInWords
      ,[PlaceOfBirth] = @PlaceOfBirth
      ,[nationality] = @nationality
      ,[Address] = @Address
      ,[emailid] = @emailid
      ,[mobile] = @mobile
      ,[mobile2] = @mobile2
      ,[categoryid] = @categoryid
      ,[CasteID] = @CasteId
      ,[religion] = @religion
      ,[aadharcard] = @aadharcard
      ,[minority] = @minority
      ,[documents] = @documents
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
      ,[PRNNumber] = @PRNNumber
      ,[BankDetails]=@BankDetails
 WHERE [studentID] = @studentID

END
 
CREATE PROCEDURE [SPRO_TC_INSERT]
	 @ID int,
	 @AdmissionID int,
	 @TCStatus varchar (50), @Remarks varchar (250), @Conduct varchar (50), @DateOfLeaving datetime,
	  @User_ID int, @DateModified datetime
AS
BEGIN
	INSERT INTO [dbo].[tbl_TCStatus]
           ([ID]
           ,[AdmissionID]
           ,[TCStatus]
           ,[Remarks]
           ,[Conduct]
           ,[DateOfLeaving]
           ,[User_ID]
           ,[DateModified])
     VALUES
           (@ID 
           ,@AdmissionID
           ,@TCStatus
           ,@Remarks
           ,@Conduct
           ,@DateOfLeaving
           ,@User_ID
           ,@DateModified)
END
 
CREATE PROCEDURE [SPRO_TC_UPDATE]
	 @ID int,
	 @AdmissionID int,
	 @TCStatus varchar (50), @Remarks varchar (250), @Conduct varchar (50), @DateOfLeaving datetime,
	  @User_ID int, @DateModified datetime
AS
BEGIN
	UPDATE [dbo].[tbl_TCStatus]
   SET 
      [AdmissionID] = @AdmissionID 
      ,[TCStatus] = @TCStatus
      ,[Remarks] = @Remarks
      ,[Conduct] = @Conduct
      ,[DateOfLeaving] = @DateOfLeaving
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
 WHERE [ID] = @ID
END
 
CREATE PROCEDURE [SPRO_TRANSACTION_DETAIL_INSERT]
	@TransactionID int,
	@FeesHeadMasterID int,
	@FeesHeadTypeID int,
	@FeesHeadAmount decimal(18,2), 
	@User_ID int, 
	@DateModified datetime
	
AS
BEGIN
	INSERT INTO [dbo].[tbl_transactionDetail]
           ([TransactionID]
           ,[FeesHeadMasterID]
           ,[FeesHeadTypeID]
           ,[FeesHeadAmount]
           ,[User_ID]
           ,[DateModified])
     VALUES
			(@TransactionID ,
			@FeesHeadMasterID ,
			@FeesHeadTypeID ,
			@FeesHeadAmount 
           ,@User_ID
           ,@DateModified)

END
 
 
CREATE PROCEDURE [SPRO_TRANSACTION_DETAIL_UPDATE]
	@TransactionID int,
	@FeesHeadMasterID int,
	@FeesHeadTypeID int,
	@FeesHeadAmount decimal(18,2), 
	@User_ID int, 
	@DateModified datetime
AS
BEGIN
UPDATE [dbo].[tbl_transactionDetail]
   SET [FeesHeadMasterID] = @FeesHeadMasterID ,
		[FeesHeadTypeID] = @FeesHeadTypeID ,
		[FeesHeadAmount] = @FeesHeadAmount , 
		[USER_ID] = @User_ID , 
		[DateModified] = @DateModified 
 WHERE TransactionID = @TransactionID AND [FeesHeadTypeID] = @FeesHeadTypeID
end
 
 
CREATE PROCEDURE [SPRO_TRANSACTION_MASTER_INSERT]
	@TransactionID int,
	@TranTypeID int,@TranTypeNo int , @StudentID int, @Trandate date, @TotalDebit decimal(18,2), @TotalCredit decimal(18,2), 
	@AdmissionID int, @TransactionStatus int, @AcademicYear VARCHAR (9),@PaymentMode varchar(4),
	@PaymentDetails varchar(150),
	 @User_ID int, @DateModified datetime, 
	 @TranIni varchar(10),
            @ExClassId int,
            @SubjectsQuantity int,
            @CourseID int,
			@OldBalanceFees nvarchar(1),
			@SectionID int ,
			@Remarks nvarchar(50)

	
AS
BEGIN
	INSERT INTO [dbo].[tbl_transactionMaster]
           ([transactionID]
           ,[TranTypeID]
           ,[TranTypeNo]
           ,[studentID]
           ,[trandate]
           ,[TotalDebit]
           ,[TotalCredit]
           ,[AdmissionID]
           ,[PaymentMode]
           ,[PaymentDetails]
           ,[TransactionStatus]
           ,[TranIni]
           ,[ExClassId]
           ,[SubjectsQuantity]
           ,[AcademicYear]
           ,[User_ID]
           ,[DateModified]
           ,[CourseID]
		   ,[OldBalanceFees]
           ,[SectionID]
		   ,[Remarks])
     VALUES
           (
           @TransactionID
           ,@TranTypeID
           ,@TranTypeNo
           ,@StudentID
           ,@Trandate
           ,@TotalDebit
           ,@TotalCredit
           ,@AdmissionID
           ,@PaymentMode
           ,@PaymentDetails
           ,@TransactionStatus
           ,@TranIni
           ,@ExClassId
           ,@SubjectsQuantity
           ,@AcademicYear
           ,@User_ID
           ,@DateModified
           ,@CourseID
		   ,@OldBalanceFees
		   ,@SectionID
		   ,@Remarks)

END
 
CREATE PROCEDURE [SPRO_TRANSACTION_MASTER_UPDATE]
	@TransactionID int,
	@TranTypeID int,@TranTypeNo int, @StudentID int, @Trandate date, @TotalDebit decimal(18,2), @TotalCredit decimal(18,2), 
	@TransactionStatus int,@AcademicYear VARCHAR (9),
	@PaymentMode varchar(4),
	@PaymentDetails varchar(150),
	@AdmissionID int,
	@User_ID int, 
	@DateModified datetime,
	@TranIni varchar(10),
	@ExClassId int,
	@SubjectsQuantity int,
	@CourseID int,
			@OldBalanceFees nvarchar(1),
			@SectionID int,
			@Remarks nvarchar(50)
AS
BEGIN
	UPDATE [dbo].[tbl_transactionMaster]
   SET [TranTypeID] = @TranTypeID
	,[TranTypeNo] = @TranTypeNo
      ,[studentID] = @studentID
      ,[trandate] = @trandate
      ,[TotalDebit] = @TotalDebit
      ,[TotalCredit] = @TotalCredit
      ,[AdmissionID] = @AdmissionID
      ,[TransactionStatus] = @TransactionStatus
	  ,[TranIni] = @TranIni
	  ,[ExClassId] = @ExClassId
	  ,[SubjectsQuantity] = @SubjectsQuantity
      ,[AcademicYear] = @AcademicYear
      ,[PaymentMode] = @PaymentMode
	  ,[PaymentDetails]  = @PaymentDetails 
      ,[User_ID] = @User_ID
      ,[DateModified] = @DateModified
      ,[CourseID] = @CourseID
	  ,[OldBalanceFees]=@OldBalanceFees
	  ,[SectionID] = @SectionID
	  ,[Remarks] = @Remarks
 WHERE [transactionID] = @transactionID
END
 
CREATE PROC [SPRO_USERCREDENTIAL_INSERT]
    @User_Id int,
    @mnuMasterEntries bit,
    @mnuStudentRegistration bit,
    @mnuFeesType bit,
    @mnuFeesTypeHead bit,
    @mnuFeesHeadMaster bit,
    @mnuCategory bit,
    @mnuCourseMaster bit,
    @mnuCourseExamDefinition bit,
    @mnuExamFeesDefinition bit,
    @mnuMiscellaneousFees bit,
    @mnuAdmissionFeesDefinition bit,
    @mnuFacultyDefinition bit,
    @mnuSubject bit,
    @mnuAdmissionRegisterTopMenu bit,
    @mnuNewAdmission bit,
    @mnuAdmissionRegister bit,
    @mnuTransactions bit,
    @mnuFeesMaster bit,
    @mnuAdmissionFeesInstallment bit,
    @mnuReprintReceipt bit,
    @mnuOtherFees bit,
    @mnuStudentReport bit,
    @mnuCertificates bit,
    @mnuTCCertificate bit,
    @mnuStudentLedger bit,
    @mnuUtility bit,
	@mnuSetting bit,
    @mnuUserLoginMaster bit,
    @mnuCollegeInformation bit,
    @mnuAcademicYear bit,
    @mnuMinimizeAll bit,
    @mnuMaximizeAll bit,
    @mnuReports bit,
    @mnuDailyCashReportAll bit,
    @mnuBusFacility bit,
    @mnuStudentBusRegistration bit,
    @mnuBusDriverConsductorReg bit,
    @mnuBusEntry bit,
    @mnuAdmissionEdit bit,
	@mnuAssignRollNumber bit,
	@mnuAssignGRN bit,
	@mnuEntryCancellation bit,
	@mnuTCManagement bit,
	@mnuAccountsMenu bit,
	@mnuLibrary bit,
	@mnuManualTC bit
  
AS 
INSERT INTO [dbo].[tbl_Login_Credential]
           ([User_Id]
           ,[mnuMasterEntries]
           ,[mnuStudentRegistration]
           ,[mnuFeesType]
           ,[mnuFeesTypeHead]
           ,[mnuFeesHeadMaster]
           ,[mnuCategory]
           ,[mnuCourseMaster]
           ,[mnuCourseExamDefinition]
           ,[mnuExamFeesDefinition]
           ,[mnuMiscellaneousFees]
           ,[mnuAdmissionFeesDefinition]
           ,[mnuFacultyDefinition]
           ,[mnuSubject]
           ,[mnuAdmissionRegisterTopMenu]
           ,[mnuNewAdmission]
           ,[mnuAdmissionRegister]
           ,[mnuTransactions]
           ,[mnuFeesMaster]
           ,[mnuAdmissionFeesInstallment]
           ,[mnuReprintReceipt]
           ,[mnuOtherFees]
           ,[mnuStudentReport]
           ,[mnuCertificates]
           ,[mnuTCCertificate]
           ,[mnuStudentLedger]
           ,[mnuUtility]
		   ,[mnuSetting]
           ,[mnuUserLoginMaster]
           ,[mnuCollegeInformation]
           ,[mnuAcademicYear]
           ,[mnuMinimizeAll]
           ,[mnuMaximizeAll]
           ,[mnuReports]
           ,[mnuDailyCashReportAll]
           ,[mnuBusFacility]
           ,[mnuStudentBusRegistration]
           ,[mnuBusDriverConsductorReg]
           ,[mnuBusEntry]
           ,[mnuAdmissionEdit]
           ,[mnuAssignRollNumber] 
           ,[mnuAssignGRN]
           ,[mnuEntryCancellation]
           ,[mnuTCManagement]
           ,[mnuAccountsMenu]
           ,[mnuLibrary] 
		   ,[mnuManualTC]
           )
     VALUES
           (@User_Id
           ,@mnuMasterEntries
           ,@mnuStudentRegistration
           ,@mnuFeesType
           ,@mnuFeesTypeHead
           ,@mnuFeesHeadMaster
           ,@mnuCategory
           ,@mnuCourseMaster
           ,@mnuCourseExamDefinition
           ,@mnuExamFeesDefinition
           ,@mnuMiscellaneousFees
           ,@mnuAdmissionFeesDefinition
           ,@mnuFacultyDefinition
           ,@mnuSubject
           ,@mnuAdmissionRegisterTopMenu
           ,@mnuNewAdmission
           ,@mnuAdmissionRegister
           ,@mnuTransactions
           ,@mnuFeesMaster
           ,@mnuAdmissionFeesInstallment
           ,@mnuReprintReceipt
           ,@mnuOtherFees
           ,@mnuStudentReport
           ,@mnuCertificates
           ,@mnuTCCertificate
           ,@mnuStudentLedger
           ,@mnuUtility
		   ,@mnuSetting
           ,@mnuUserLoginMaster
           ,@mnuCollegeInformation
           ,@mnuAcademicYear
           ,@mnuMinimizeAll
           ,@mnuMaximizeAll
           ,@mnuReports
           ,@mnuDailyCashReportAll
           ,@mnuBusFacility
           ,@mnuStudentBusRegistration
           ,@mnuBusDriverConsductorReg
           ,@mnuBusEntry
           ,@mnuAdmissionEdit
           ,@mnuAssignRollNumber
           ,@mnuAssignGRN
           ,@mnuEntryCancellation
           ,@mnuTCManagement
           ,@mnuAccountsMenu
           ,@mnuLibrary
           ,@mnuManualTC)
 
CREATE PROC [SPRO_USERCREDENTIAL_UPDATE]
    @User_Id int,
    @mnuMasterEntries bit,
    @mnuStudentRegistration bit,
    @mnuFeesType bit,
    @mnuFeesTypeHead bit,
    @mnuFeesHeadMaster bit,
    @mnuCategory bit,
    @mnuCourseMaster bit,
    @mnuCourseExamDefinition bit,
    @mnuExamFeesDefinition bit,
    @mnuMiscellaneousFees bit,
    @mnuAdmissionFeesDefinition bit,
    @mnuFacultyDefinition bit,
    @mnuSubject bit,
    @mnuAdmissionRegisterTopMenu bit,
    @mnuNewAdmission bit,
    @mnuAdmissionRegister bit,
    @mnuTransactions bit,
    @mnuFeesMaster bit,
    @mnuAdmissionFeesInstallment bit,
    @mnuReprintReceipt bit,
    @mnuOtherFees bit,
    @mnuStudentReport bit,
    @mnuCertificates bit,
    @mnuTCCertificate bit,
    @mnuStudentLedger bit,
    @mnuUtility bit,
	@mnuSetting bit,
    @mnuUserLoginMaster bit,
    @mnuCollegeInformation bit,
    @mnuAcademicYear bit,
	@mnuMinimizeAll bit,
    @mnuMaximizeAll bit,
    @mnuReports bit,
    @mnuDailyCashReportAll bit,
    @mnuBusFacility bit,
    @mnuStudentBusRegistration bit,
    @mnuBusDriverConsductorReg bit,
    @mnuBusEntry bit,
	@mnuAdmissionEdit  bit,
	@mnuAssignRollNumber  bit,
	@mnuAssignGRN bit,
	@mnuEntryCancellation bit,
	@mnuTCManagement bit,
	@mnuAccountsMenu bit,
	@mnuLibrary  bit,
	@mnuManualTC bit
    
AS 
	UPDATE [dbo].[tbl_Login_Credential]
   SET [mnuMasterEntries] = @mnuMasterEntries 
      ,[mnuStudentRegistration] = @mnuStudentRegistration
      ,[mnuFeesType] = @mnuFeesType
      ,[mnuFeesTypeHead] = @mnuFeesTypeHead
      ,[mnuFeesHeadMaster] = @mnuFeesHeadMaster
      ,[mnuCategory] = @mnuCategory
      ,[mnuCourseMaster] = @mnuCourseMaster
      ,[mnuCourseExamDefinition] = @mnuCourseExamDefinition
      ,[mnuExamFeesDefinition] = @mnuExamFeesDefinition
      ,[mnuMiscellaneousFees] = @mnuMiscellaneousFees
      ,[mnuAdmissionFeesDefinition] = @mnuAdmissionFeesDefinition
      ,[mnuFacultyDefinition] = @mnuFacultyDefinition
      ,[mnuSubject] = @mnuSubject
      ,[mnuAdmissionRegisterTopMenu] = @mnuAdmissionRegisterTopMenu
      ,[mnuNewAdmission] = @mnuNewAdmission
      ,[mnuAdmissionRegister] = @mnuAdmissionRegister
      ,[mnuTransactions] = @mnuTransactions
      ,[mnuFeesMaster] = @mnuFeesMaster
      ,[mnuAdmissionFeesInstallment] = @mnuAdmissionFeesInstallment
      ,[mnuReprintReceipt] = @mnuReprintReceipt
      ,[mnuOtherFees] = @mnuOtherFees
      ,[mnuStudentReport] = @mnuStudentReport
      ,[mnuCertificates] = @mnuCertificates
      ,[mnuTCCertificate] = @mnuTCCertificate
      ,[mnuStudentLedger] = @mnuStudentLedger
      ,[mnuUtility] = @mnuUtility
	  ,[mnuSetting] = @mnuSetting
      ,[mnuUserLoginMaster] = @mnuUserLoginMaster
      ,[mnuCollegeInformation] = @mnuCollegeInformation
      ,[mnuAcademicYear] = @mnuAcademicYear
      ,[mnuMinimizeAll]= @mnuMinimizeAll
      ,[mnuMaximizeAll] = @mnuMaximizeAll
      ,[mnuReports] = @mnuReports
      ,[mnuDailyCashReportAll] = @mnuDailyCashReportAll
      ,[mnuBusFacility] = @mnuBusFacility
      ,[mnuStudentBusRegistration] = @mnuStudentBusRegistration
      ,[mnuBusDriverConsductorReg] = @mnuBusDriverConsductorReg
      ,[mnuBusEntry] = @mnuBusEntry
	  ,[mnuAdmissionEdit]= @mnuAdmissionEdit  
	  ,[mnuAssignRollNumber]= @mnuAssignRollNumber  
		,[mnuAssignGRN]= @mnuAssignGRN 
		,[mnuEntryCancellation]= @mnuEntryCancellation 
		,[mnuTCManagement]= @mnuTCManagement 
		,[mnuAccountsMenu]= @mnuAccountsMenu 
		,[mnuLibrary]= @mnuLibrary  
		,[mnuManualTC]=@mnuManualTC

 WHERE [User_Id] = @User_Id
 
CREATE PROC [usp_tbl_Course_ExamSelect] 
    @Id int
AS 
	SET NOCOUNT ON 
	SET XACT_ABORT ON  

	BEGIN TRAN

	SELECT [Id], [CourseID], [CourseExam], [User_ID], [DateModified] 
	FROM   [tbl_Course_Exam] 
	WHERE  ([Id] = @Id OR @Id IS NULL) 

	COMMIT", conn);

                // One open connection serves every batch. Regex.Split with the zero-width
                // lookahead keeps CREATE PROC inside each piece, while ^\s* under Multiline
                // matches and drops the blank lines and indentation in front of it. Since the text
                // itself starts with CREATE PROCEDURE, the first piece is empty and the Trim check
                // skips it. Example: CREATE PROCEDURE [A] ... END, a blank line, then CREATE PROC
                // [B] ... splits into an empty piece, the A piece and the B piece, and A and B
                // each run as their own batch.
                conn.Open();
                // CREATE PROCEDURE must be the first statement of its batch, so the text is sent
                // one procedure at a time, split before each CREATE PROC.
                foreach (string proc in Regex.Split(cmd.CommandText, @"^\s*(?=CREATE PROC)", RegexOptions.Multiline))
                    if (proc.Trim() != "") { cmd.CommandText = proc; cmd.ExecuteNonQuery(); }
                // Shown only when every procedure was created without an exception.
                lblAlert1.Text = "SP Created";
                // Close returns the connection to the pool; the finally below also releases it
                // when a procedure fails.
                conn.Close();

            }

            catch (Exception ex)
            {
                // A failure leaves the procedures already sent in place and the rest uncreated. On
                // a rerun, SQL Server reports an existing object at the first procedure, so the
                // loop never gets past it and the status box shows that error.
                lblAlert1.Text = ex.ToString();
                
            }
            finally
            {
                // Releases the connection whether the loop finished or broke off part way.
                conn.Dispose();
            }

        }

        /// <summary>
        /// Switches groupBox1, which holds every step button, the server and name inputs, the
        /// refresh link, the close button and the status box. InitializeComponent leaves the group
        /// disabled, so none of those can be used until this handler enables it.
        /// </summary>
        private void txtPasscode_TextChanged(object sender, EventArgs e)
        {
            // Checked on every keystroke, exactly and without trimming. Typing 1, 12, 123 enables
            // the group only at the third character, and typing one more character, as in 1234,
            // disables it again at once.
            if (txtPasscode.Text == "123")
            {
                // Enabling a GroupBox also enables its child controls, since none of them is
                // disabled on its own.
                groupBox1.Enabled = true;
            }
            else
            {
                // Disabling blocks input to the children but keeps their contents: the server
                // text, database name and status text all remain and come back into use when the
                // group is enabled again.
                groupBox1.Enabled = false;
            }
        }

    
    }
}
