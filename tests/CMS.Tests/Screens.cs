using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CMS.Tests
{
    /// <summary>What a user does on a screen: finds its controls, clicks buttons and grid rows.</summary>
    static class Screens
    {
        /// <summary>Shows the screen on the test database, logged in as the first user.</summary>
        public static T Open<T>(T form) where T : Form
        {
            TestDb.Ready();
            Statics.UserID = 1;
            form.Show();
            return form;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>Clicks the first row of the grid whose column holds the value, as a mouse click raises CellClick.</summary>
        public static void ClickRow(Form form, string grid, string column, object value)
        {
            DataGridView view = Find<DataGridView>(form, grid);
            DataGridViewRow row = view.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[column].Value, value));
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(0, row.Index) });
        }

        /// <summary>The values of one column of a grid (a report's grid is named after its data source).</summary>
        public static object[] Column(Form form, string grid, string column)
        {
            return Find<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToArray();
        }
    }
}
