/*
 * Maintains reservation categories through Frm_Master. The constructor declares the two text
 * fields. SaveRow reads them back by column name and passes them to ClsCategory.Insert together
 * with the id and the N_E mode it is given.
 */
using System;

namespace CMS
{
    /// <summary>
    /// Category: the reservation categories (tbl_Category), code and description, saved through ClsCategory.
    /// </summary>
    public class Frm_Category : Frm_Master
    {
        public Frm_Category() : base("Category", "tbl_Category", "categoryid")
        {
            AddText("categorycode", "Category", true, true);
            AddText("description", "Description", false, false);
        }

        protected override void SaveRow(int id, string N_E)
        {
            ClsCategory D = new ClsCategory();
            D.CategoryID = id;
            D.CategoryCode = (string)Value("categorycode");
            D.Description = (string)Value("description");
            D.User_ID = Statics.UserID;
            // The modified time comes from the local clock.
            D.DateModified = DateTime.Now;
            D.Insert(D, N_E);
        }
    }
}
