/*
 * Maintains faculties through Frm_Master with a single name field. SaveRow copies the id, the name
 * and the user into ClsFaculty and calls Insert with the N_E mode it is given.
 */
using System;

namespace CMS
{
    /// <summary>
    /// Faculty Master: the faculties (tbl_Faculty), saved through ClsFaculty.
    /// </summary>
    public class Frm_Faculty_Master : Frm_Master
    {
        public Frm_Faculty_Master() : base("Faculty Master", "tbl_Faculty", "facultyid")
        {
            AddText("facultyname", "Faculty Name", true, true);
        }

        protected override void SaveRow(int id, string N_E)
        {
            ClsFaculty D = new ClsFaculty();
            D.FacultyId = id;
            D.FacultyName = (string)Value("facultyname");
            D.User_ID = Statics.UserID;
            // The modified time comes from the local clock.
            D.DateModified = DateTime.Now;
            D.Insert(D, N_E);
        }
    }
}
