/*
 * Lists issued bonafide certificates of both kinds in one union query, narrowed by a typed number
 * and a kind.
 */
namespace CMS
{
    /// <summary>
    /// Reprint Bonafide Certificate: the issued bonafide certificates, digital and manual, each with its fields; a
    /// bonafide number and its kind show that one again.
    /// </summary>
    public class Frm_Reprint_Certificate_List : Frm_Report
    {
        public Frm_Reprint_Certificate_List() : base("Reprint Bonafide Certificate")
        {
            AddText("@Number", "Bonafide No.");
            AddChoice("@Kind", "Kind", "Digital", "Manual");
            // AND binds tighter than OR, so an empty number lists every certificate, while a
            // number keeps only the branch of the chosen kind: @Number '12' with @Kind 'Manual'
            // returns manual certificate 12 alone. The number is compared as text after CAST.
            // ORDER BY sorts the whole union by the first branch's column names.
            AddQuery("Bonafide", "SELECT 'Digital' AS [Type],[b].[BonafiedNumber],[b].[BonafiedDate],[s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [StudentName],"
                + @"[s].[DOB],[s].[DOBInWords],[co].[coursename],[a].[admissionyear] AS [AcademicYear]," + Frm_Certificate.College + @"
                FROM [tbl_Digital_Bonafied] [b] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[b].[studentID]
                INNER JOIN [tbl_Admission] [a] ON [a].[admissionID]=[b].[admissionID] LEFT JOIN [tbl_Course] [co] ON [co].[courseid]=[a].[courseid]" + Frm_Certificate.CollegeJoin + @"
                WHERE @Number='' OR @Kind='Digital' AND CAST([b].[BonafiedNumber] AS nvarchar(20))=@Number
                UNION ALL SELECT 'Manual',[m].[BonafiedNumber],[m].[BonafiedDate],[m].[StudentFullName],[m].[DOB],[m].[DOBINWORDS],[co].[coursename],[m].[AcademicYear]," + Frm_Certificate.College + @"
                FROM [tbl_Manual_Bonafied] [m] LEFT JOIN [tbl_Course] [co] ON [co].[courseid]=[m].[CourseID]" + Frm_Certificate.CollegeJoin + @"
                WHERE @Number='' OR @Kind='Manual' AND CAST([m].[BonafiedNumber] AS nvarchar(20))=@Number
                ORDER BY [Type],[BonafiedNumber]");
        }
    }
}
