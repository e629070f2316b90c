namespace CMS
{
    /// <summary>
    /// Assign Roll Number: a class's admitted students in name order, roll numbers typed or numbered in order (tbl_Admission.RollNumber).
    /// </summary>
    public class Frm_Assign_RollNumber : Frm_Assign
    {
        public Frm_Assign_RollNumber() : base("Assign Roll Number", "RollNumber")
        {
            AddNumbering();
        }
    }
}
