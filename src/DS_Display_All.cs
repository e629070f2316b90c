namespace CMS
{
    /// <summary>
    /// The lists that several screens display (users, courses, years, ...). Each screen's tables
    /// are declared in a part of this class beside it.
    /// </summary>
    public partial class DS_Display_All : TypedDataSet
    {
    }
}
