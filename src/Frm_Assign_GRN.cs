namespace CMS
{
    /// <summary>
    /// Assign GRN: a class's admitted students in name order, general-register numbers typed or numbered in order (tbl_Admission.GRN and tbl_Student.GRN).
    /// </summary>
    public class Frm_Assign_GRN : Frm_Assign
    {
        public Frm_Assign_GRN() : base("Assign GRN", "GRN")
        {
            SaveToStudent = true;
            AddNumbering();
        }
    }
}
