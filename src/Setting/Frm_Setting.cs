namespace CMS.Setting
{
    /// <summary>
    /// Setting: the application settings (tbl_Setting: a setting and its value), which the
    /// program reads into Statics at login.
    /// </summary>
    public class Frm_Setting : Frm_Master
    {
        public Frm_Setting() : base("Setting", "tbl_Setting", "ID")
        {
            AddText("setting", "Setting", true, true);
            AddText("settingvalue", "Value", false, false);
        }
    }
}
