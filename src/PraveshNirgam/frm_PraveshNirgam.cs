namespace CMS.PraveshNirgam
{
    /// <summary>
    /// General Register: the admission and leaving register of an academic year by GR number (birth, admission and
    /// leaving dates, class, TC status).
    /// </summary>
    public class frm_PraveshNirgam : Frm_Report
    {
        public frm_PraveshNirgam() : base("General Register")
        {
            AddAcademicYear();
            AddQuery("GeneralRegister", @"SELECT [a].[GRN],[s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],[s].[mothername] AS [Mother],
                [s].[DOB],[s].[PlaceOfBirth],[a].[admissionDate] AS [AdmissionDate],[co].[coursename] AS [Class],
                [t].[DateOfLeaving],[cl].[coursename] AS [LeftInClass],[t].[TCStatus],[t].[Remarks]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                LEFT JOIN [tbl_Course] [co] ON [co].[courseid]=[a].[courseid]
                LEFT JOIN [tbl_TCStatus] [t] ON [t].[AdmissionID]=[a].[admissionID] LEFT JOIN [tbl_Course] [cl] ON [cl].[courseid]=[t].[LeftInClassID]
                WHERE [a].[admissionyear]=@AcademicYear AND [a].[StatusID]=1 ORDER BY [a].[GRN],[Name]");
        }
    }
}
