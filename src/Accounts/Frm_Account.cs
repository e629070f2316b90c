/*
 * Defines the payee account form: the base Frm_Master gets table tbl_Acc_Account with key column
 * ID and four text fields, and on save this class copies those fields into a ClsAccounts record.
 */
using System;

namespace CMS.Accounts
{
    /// <summary>
    /// Account Creation: the payee accounts (tbl_Acc_Account), name, address, contact and e-mail, saved through ClsAccounts.
    /// </summary>
    public class Frm_Account : Frm_Master
    {
        public Frm_Account() : base("Account Creation", "tbl_Acc_Account", "ID")
        {
            AddText("FullName", "Full Name", true, true);
            AddText("Address", "Address", false, false);
            AddText("ContactNumber", "Contact Number", false, false);
            AddText("EmailID", "E-mail", false, false);
        }

        /// <summary>
        /// Reads each field by its column name, stamps the current user and time, and passes the
        /// mode N_E on to ClsAccounts.Insert.
        /// </summary>
        protected override void SaveRow(int id, string N_E)
        {
            ClsAccounts D = new ClsAccounts();
            D.ID = id;
            D.FullName = (string)Value("FullName");
            D.Address = (string)Value("Address");
            D.ContactNumber = (string)Value("ContactNumber");
            D.EmailID = (string)Value("EmailID");
            D.User_ID = Statics.UserID;
            D.DateModified = DateTime.Now;
            D.Insert(D, N_E);
        }
    }
}
