/*
 * Saves one bus record (number, type, make, model, EnggNo, fuel type, remarks, capacity) to
 * tbl_Buses. Insert runs an INSERT for mode "New" or an UPDATE keyed by BusID for any other mode,
 * on a fresh connection from the DBX connection string. Once the command succeeds, it clears every
 * property of the passed object through ResetBuses. A SqlException is shown in a message box, the
 * object keeps its values, and nothing is rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;

namespace CMS
{
    class ClsBuses
    {
        public int BusID { get; set; }
        public string BusNumber { get; set; }
        public string BusType { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string EnggNo { get; set; }
        public string FuelType { get; set; }
        public string Remarks { get; set; }
        public int BusCapacity { get; set; }
        public int User_ID { get; set; }
        public DateTime DateModified { get; set; }

        /// <summary>
        /// Resets every property of the passed object: text fields to empty, BusID, BusCapacity and
        /// User_ID to 0, and DateModified to the current local time.
        /// </summary>
        public void ResetBuses(ClsBuses bus)
        {
            bus.BusID = 0;
            bus.BusNumber = "";
            bus.BusType = "";
            bus.Make = "";
            bus.Model = "";
            bus.EnggNo = "";
            bus.FuelType = "";
            bus.Remarks = "";
            bus.BusCapacity = 0;
            bus.User_ID = 0;
            bus.DateModified = DateTime.Now;

        }

        #region Insert

        public void Insert(ClsBuses D, string N_E)
        {
            try
            {
                string strConn = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (SqlConnection Conn = new SqlConnection(strConn))
                {
                    using (SqlCommand Cmd = new SqlCommand())
                    {
                        if (N_E == "New")
                        {
                            // BusID is written from D.BusID, so a new bus needs an id chosen by
                            // the caller that is not yet in the table.
                            Cmd.CommandText = @"INSERT INTO [tbl_Buses]
                                            ([BusID],[BusNumber],[BusType],[make],[Model],[EnggNo],[FuelType],[Remarks],[BusCapacity],[User_ID],[DateModified])
                                            VALUES (@BusID,@BusNumber,@BusType,@Make,@Model,@EnggNo,@FuelType,@Remarks,@BusCapacity,@User_ID,@DateModified) ";
                        }
                        else
                        {
                            Cmd.CommandText = @"UPDATE [tbl_Buses] SET [BusNumber] = @BusNumber,[BusType] = @BusType,[make] = @make,[Model] = @Model,
                                                [EnggNo] = @EnggNo,[FuelType] = @FuelType,[Remarks] = @Remarks,[BusCapacity] = @BusCapacity,
                                                [User_ID] = @User_ID,[DateModified] = @DateModified  WHERE [BusID] = @BusID";
                        }

                        Cmd.CommandType = CommandType.Text;
                        Cmd.Connection = Conn;

                        Cmd.Parameters.Add("@BusID", SqlDbType.Int).Value = D.BusID;
                        // BusNumber is sent as NVarChar of size 15, so a longer value is cut to
                        // its first 15 characters; the other text fields are limited to 50.
                        Cmd.Parameters.Add("@BusNumber", SqlDbType.NVarChar,15).Value = D.BusNumber;
                        Cmd.Parameters.Add("@BusType", SqlDbType.NVarChar, 50).Value = D.BusType;
                        Cmd.Parameters.Add("@Make", SqlDbType.NVarChar, 50).Value = D.Make;
                        Cmd.Parameters.Add("@Model", SqlDbType.NVarChar, 50).Value = D.Model;
                        Cmd.Parameters.Add("@EnggNo", SqlDbType.NVarChar, 50).Value = D.EnggNo;
                        Cmd.Parameters.Add("@FuelType", SqlDbType.NVarChar, 50).Value = D.FuelType;
                        Cmd.Parameters.Add("@Remarks", SqlDbType.NVarChar, 50).Value = D.Remarks;
                        // BusCapacity is an int with no range check here, so 0 or a negative
                        // number is saved as given.
                        Cmd.Parameters.Add("@BusCapacity", SqlDbType.Int).Value = D.BusCapacity;
                        Cmd.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                        Cmd.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;
                        Conn.Open();
                        Cmd.ExecuteNonQuery();
                    }
                    Conn.Dispose();
                    // Runs after the command and connection are released. An UPDATE whose BusID
                    // matches no row changes nothing, raises no error and still resets the object.
                    ResetBuses(D);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
