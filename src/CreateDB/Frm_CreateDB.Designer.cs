namespace CMS.CreateDB
{
    partial class Frm_CreateDB
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_CreateDB));
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbServerList = new System.Windows.Forms.ComboBox();
            this.lnkRefreshServerList = new System.Windows.Forms.LinkLabel();
            this.txtDBName = new System.Windows.Forms.TextBox();
            this.CmdCreateDB = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lblAlert1 = new System.Windows.Forms.TextBox();
            this.cmdCreateTables = new System.Windows.Forms.Button();
            this.cmdCreateStoredProcedure = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPasscode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "DATABASE NAME";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.34615F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.65385F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbServerList, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lnkRefreshServerList, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDBName, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(432, 99);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(172, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "SQL SERVER INSTANCE";
            // 
            // cmbServerList
            // 
            this.cmbServerList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbServerList.FormattingEnabled = true;
            this.cmbServerList.Location = new System.Drawing.Point(181, 4);
            this.cmbServerList.Name = "cmbServerList";
            this.cmbServerList.Size = new System.Drawing.Size(248, 21);
            this.cmbServerList.TabIndex = 1;
            // 
            // lnkRefreshServerList
            // 
            this.lnkRefreshServerList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkRefreshServerList.AutoSize = true;
            this.lnkRefreshServerList.Location = new System.Drawing.Point(181, 30);
            this.lnkRefreshServerList.Name = "lnkRefreshServerList";
            this.lnkRefreshServerList.Size = new System.Drawing.Size(248, 13);
            this.lnkRefreshServerList.TabIndex = 2;
            this.lnkRefreshServerList.TabStop = true;
            this.lnkRefreshServerList.Text = "Refresh Server List";
            this.lnkRefreshServerList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRefreshServerList_LinkClicked);
            // 
            // txtDBName
            // 
            this.txtDBName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDBName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDBName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDBName.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.txtDBName.Location = new System.Drawing.Point(181, 73);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.Size = new System.Drawing.Size(248, 21);
            this.txtDBName.TabIndex = 3;
            this.txtDBName.Text = "DB_CMS01";
            // 
            // CmdCreateDB
            // 
            this.CmdCreateDB.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.CmdCreateDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmdCreateDB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCreateDB.Location = new System.Drawing.Point(6, 125);
            this.CmdCreateDB.Name = "CmdCreateDB";
            this.CmdCreateDB.Size = new System.Drawing.Size(431, 23);
            this.CmdCreateDB.TabIndex = 2;
            this.CmdCreateDB.Text = "CREATE DATABASE";
            this.CmdCreateDB.UseVisualStyleBackColor = false;
            this.CmdCreateDB.Click += new System.EventHandler(this.CmdCreateDB_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(6, 216);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(431, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "CLOSE";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblAlert1
            // 
            this.lblAlert1.Location = new System.Drawing.Point(446, 20);
            this.lblAlert1.Multiline = true;
            this.lblAlert1.Name = "lblAlert1";
            this.lblAlert1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.lblAlert1.Size = new System.Drawing.Size(290, 218);
            this.lblAlert1.TabIndex = 3;
            // 
            // cmdCreateTables
            // 
            this.cmdCreateTables.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.cmdCreateTables.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCreateTables.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCreateTables.Location = new System.Drawing.Point(6, 154);
            this.cmdCreateTables.Name = "cmdCreateTables";
            this.cmdCreateTables.Size = new System.Drawing.Size(431, 23);
            this.cmdCreateTables.TabIndex = 4;
            this.cmdCreateTables.Text = "CREATE TABLES";
            this.cmdCreateTables.UseVisualStyleBackColor = false;
            this.cmdCreateTables.Click += new System.EventHandler(this.cmdCreateTables_Click);
            // 
            // cmdCreateStoredProcedure
            // 
            this.cmdCreateStoredProcedure.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.cmdCreateStoredProcedure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCreateStoredProcedure.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCreateStoredProcedure.Location = new System.Drawing.Point(6, 183);
            this.cmdCreateStoredProcedure.Name = "cmdCreateStoredProcedure";
            this.cmdCreateStoredProcedure.Size = new System.Drawing.Size(431, 23);
            this.cmdCreateStoredProcedure.TabIndex = 5;
            this.cmdCreateStoredProcedure.Text = "CREATE STORED PROCEDURES";
            this.cmdCreateStoredProcedure.UseVisualStyleBackColor = false;
            this.cmdCreateStoredProcedure.Click += new System.EventHandler(this.cmdCreateStoredProcedure_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.Add(this.cmdCreateStoredProcedure);
            this.groupBox1.Controls.Add(this.CmdCreateDB);
            this.groupBox1.Controls.Add(this.cmdCreateTables);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.lblAlert1);
            this.groupBox1.Location = new System.Drawing.Point(12, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(743, 259);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // txtPasscode
            // 
            this.txtPasscode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPasscode.ForeColor = System.Drawing.Color.Red;
            this.txtPasscode.Location = new System.Drawing.Point(108, 19);
            this.txtPasscode.Name = "txtPasscode";
            this.txtPasscode.Size = new System.Drawing.Size(357, 21);
            this.txtPasscode.TabIndex = 7;
            this.txtPasscode.TextChanged += new System.EventHandler(this.txtPasscode_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(21, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "PASSCODE";
            // 
            // Frm_CreateDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(763, 316);
            this.Controls.Add(this.txtPasscode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.groupBox1.Enabled = false;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_CreateDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CreateDB";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbServerList;
        private System.Windows.Forms.LinkLabel lnkRefreshServerList;
        private System.Windows.Forms.Button CmdCreateDB;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtDBName;
        private System.Windows.Forms.TextBox lblAlert1;
        private System.Windows.Forms.Button cmdCreateTables;
        private System.Windows.Forms.Button cmdCreateStoredProcedure;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtPasscode;
        private System.Windows.Forms.Label label3;
    }
}
