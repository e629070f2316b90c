/*
 * Handles events for the login master form. A grid cell click calls setdataForEdit and then
 * GetUserCredentials, the Paint, CheckedChanged and label click handlers are empty, and Dispose
 * frees the component container.
 */
using System;
using System.Windows.Forms;

namespace CMS
{
    public partial class Frm_LoginMaster : Form
    {
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Runs on every cell click without reading e, so header clicks reach these calls too;
            // setdataForEdit is called before GetUserCredentials.
            setdataForEdit();
            GetUserCredentials();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void tableLayoutPanel9_Paint(object sender, PaintEventArgs e)
        {
        }

        private void mnuBillMaster_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {
        }

        private void mnuTCManagement_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tableLayoutPanel11_Paint(object sender, PaintEventArgs e)
        {
        }

        private void label17_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is freed only on an explicit Dispose call, and only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form cleanup runs on both paths, whatever disposing is.
            base.Dispose(disposing);
        }
    }
}
