/*
 * Keeps user accounts in tbl_login and checks their passwords. HashPassword turns a typed password
 * into a salted PBKDF2 value for storage. CheckPassword compares a typed password with a stored
 * one and accepts both such values and plain ones. Insert adds or updates an account from the
 * object's fields, opening a connection from the DBX connection string. On update, an empty
 * password keeps the stored one. ResetLogin runs after each successful save and empties the
 * object, password included.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace CMS
{
    class ClsLogin
    {
        private int P_ID;
        private string P_Fullname;
        private string P_userName;
        private string P_password;
        private string P_emailID;
        private string P_mobileno;
        private int P_status;
        private string P_userType;
        private int P_User_ID;
        private System.DateTime P_DateModified;

        public int ID
        {
            get { return P_ID; }
            set { P_ID = value; }
        }

        public string Fullname
        {
            get { return P_Fullname; }
            set { P_Fullname = value; }
        }

        public string userName
        {
            get { return P_userName; }
            set { P_userName = value; }
        }

        public string password
        {
            get { return P_password; }
            set { P_password = value; }
        }

        public string emailID
        {
            get { return P_emailID; }
            set { P_emailID = value; }
        }

        public string mobileno
        {
            get { return P_mobileno; }
            set { P_mobileno = value; }
        }

        public int status
        {
            get { return P_status; }
            set { P_status = value; }
        }

        public string userType
        {
            get { return P_userType; }
            set { P_userType = value; }
        }

        public int User_ID
        {
            get { return P_User_ID; }
            set { P_User_ID = value; }
        }

        public System.DateTime DateModified
        {
            get { return P_DateModified; }
            set { P_DateModified = value; }
        }
        /// <summary>
        /// Written to the Active column by both the insert and the update in Insert, next to
        /// status.
        /// </summary>
        public int Active { get; set; }

        /// <summary>
        /// The password as it is stored: 16 bytes of random salt and 20 of its PBKDF2 hash, in 48
        /// base64 characters (the column holds 50).
        /// </summary>
        public static string HashPassword(string password)
        {
            // A fresh random salt per call means hashing the same password twice gives two
            // different stored values. CheckPassword recovers the salt from the first 16 decoded
            // bytes.
            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                random.GetBytes(salt);
            // The salt and hash together make 36 bytes, a multiple of 3, so the base64 text has no
            // '=' padding. The length works out as 36 / 3 × 4 = 48 characters.
            return Convert.ToBase64String(salt.Concat(Hash(password, salt)).ToArray());
        }

        /// <summary>
        /// Whether the typed password is the stored one: a HashPassword value, or a password that
        /// was stored as it was typed before passwords were hashed.
        /// </summary>
        public static bool CheckPassword(string stored, string typed)
        {
            // bytes stays null, which selects plain comparison, when the stored text is not 48
            // characters long or is not valid base64.
            byte[] bytes = null;
            try { bytes = stored.Length == 48 ? Convert.FromBase64String(stored) : null; } catch (FormatException) { }
            // For a hashed value, bytes 0–15 are the salt and bytes 16–35 the expected hash. The
            // typed password is hashed with that salt and compared byte by byte. Any 48-character
            // stored text that decodes is treated as a hash and never compared as plain text.
            return bytes == null ? stored == typed : Hash(typed, bytes.Take(16).ToArray()).SequenceEqual(bytes.Skip(16));
        }

        /// <summary>
        /// PBKDF2 runs with 10000 iterations and a 20-byte output. CheckPassword recomputes with
        /// these same settings, so changing either would make every stored hash stop matching.
        /// </summary>
        private static byte[] Hash(string password, byte[] salt)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, 10000))
                return pbkdf2.GetBytes(20);
        }
        public void ResetLogin(ClsLogin Adm)
        {
            Adm.ID = 0;
            Adm.userName = "";
            Adm.Fullname = "";
            Adm.password = "";
            Adm.emailID = "";
            Adm.mobileno = "";
            Adm.status = 0;
            Adm.userType = "";
            Adm.User_ID = 0;
            Adm.DateModified = System.DateTime.Now;
        }
        public void Insert(ClsLogin D, string N_E)
        {
            try
            {
                string CS = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;

                using (SqlConnection SqlCon = new SqlConnection(CS))
                {
                    using (SqlCommand SqlCom = new SqlCommand())
                    {

                        // Only the exact text "New" inserts. Any other value updates the account
                        // whose id equals ID.
                        if (N_E == "New")
                        {


                            SqlCom.CommandText = @"INSERT INTO [tbl_login]
                                                ([id],[fullname],[userName],[password],[emailID],[mobileno],[status],[userType],[User_ID],[DateModified],[Active])
                                                VALUES(@id,@Fullname,@userName,@password,@emailID,@mobileno,@status,@userType,@User_ID,@DateModified,@Active)";
                        }
                        else
                        {
                            // NULLIF turns an empty @password into NULL, and ISNULL then falls
                            // back to the current column value. For example, '' keeps the stored
                            // password, while any non-empty text replaces it.
                            SqlCom.CommandText = @"UPDATE [tbl_login]
                                               SET [fullname] = @fullname
                                                  ,[userName] = @userName
                                                  ,[password] = ISNULL(NULLIF(@password,''),[password])
                                                  ,[emailID] = @emailID
                                                  ,[mobileno] = @mobileno
                                                  ,[status] = @status
                                                  ,[userType] = @userType
                                                  ,[User_ID] = @User_ID
                                                  ,[DateModified] = @DateModified
                                                  ,[Active] = @Active
                                             WHERE [id] = @id";
                        }

                        SqlCom.CommandType = CommandType.Text;
                        SqlCom.Connection = SqlCon;
                        // ID comes from the object in both branches. The insert stores it, and the
                        // update uses it only in WHERE.
                        SqlCom.Parameters.Add("@ID", SqlDbType.Int).Value = D.ID;
                        SqlCom.Parameters.Add("@Fullname", SqlDbType.VarChar, 50).Value = D.Fullname;
                        SqlCom.Parameters.Add("@userName", SqlDbType.VarChar, 50).Value = D.userName;
                        // Insert writes D.password exactly as set and does not call HashPassword
                        // itself. A HashPassword value is 48 characters, which fits the 50 allowed
                        // here.
                        SqlCom.Parameters.Add("@password", SqlDbType.VarChar, 50).Value = D.password;
                        SqlCom.Parameters.Add("@emailID", SqlDbType.VarChar, 150).Value = D.emailID;
                        SqlCom.Parameters.Add("@mobileno", SqlDbType.VarChar, 10).Value = D.mobileno;
                        SqlCom.Parameters.Add("@status", SqlDbType.Int).Value = D.status;
                        // userType is sent as a single character, so a longer value is cut to its
                        // first.
                        SqlCom.Parameters.Add("@userType", SqlDbType.VarChar, 1).Value = D.userType;
                        SqlCom.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                        SqlCom.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;
                        SqlCom.Parameters.Add("@Active", SqlDbType.Int).Value = D.Active;

                        SqlCon.Open();
                        SqlCom.ExecuteNonQuery();
                    }
                    SqlCon.Dispose();
                    // Reached only after the statement succeeded. A SqlException skips it and the
                    // form keeps the typed values, password included.
                    ResetLogin(D);
                }


            }
            catch (SqlException e)
            {
                // Only SqlException is handled. Other exceptions, such as a missing DBX connection
                // string, reach the caller.
                MessageBox.Show(e.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
