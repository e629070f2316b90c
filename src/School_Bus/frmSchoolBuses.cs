/*
 * Defines the bus master form over tbl_Buses, keyed by BusID. The constructor declares the
 * editable columns. SaveRow copies them into a ClsBuses object and passes that object and the mode
 * to its Insert.
 */
using System;

namespace CMS.School_Bus
{
    /// <summary>
    /// School Buses: the buses (tbl_Buses), saved through ClsBuses.
    /// </summary>
    public class frmSchoolBuses : Frm_Master
    {
        public frmSchoolBuses() : base("School Buses", "tbl_Buses", "BusID")
        {
            AddText("BusNumber", "Bus Number", true, true);
            AddText("BusType", "Bus Type", false, false);
            AddText("Make", "Make", false, false);
            AddText("Model", "Model", false, false);
            AddText("EnggNo", "Engine No", false, false);
            AddText("FuelType", "Fuel Type", false, false);
            // Capacity is entered as text and is converted to a number only in SaveRow.
            AddText("BusCapacity", "Capacity", false, false);
            AddText("Remarks", "Remarks", false, false);
        }

        protected override void SaveRow(int id, string N_E)
        {
            ClsBuses D = new ClsBuses();
            D.BusID = id;
            D.BusNumber = (string)Value("BusNumber");
            D.BusType = (string)Value("BusType");
            D.Make = (string)Value("Make");
            D.Model = (string)Value("Model");
            D.EnggNo = (string)Value("EnggNo");
            D.FuelType = (string)Value("FuelType");
            int capacity;
            // A blank or non-numeric capacity makes TryParse fail and leaves 0, so the bus is
            // saved with capacity 0 instead of failing; '45' gives 45.
            int.TryParse((string)Value("BusCapacity"), out capacity);
            D.BusCapacity = capacity;
            D.Remarks = (string)Value("Remarks");
            D.User_ID = Statics.UserID;
            D.DateModified = DateTime.Now;
            // N_E is passed on unchanged as Insert's mode, and Insert is given the same object it
            // is called on.
            D.Insert(D, N_E);
        }
    }
}
