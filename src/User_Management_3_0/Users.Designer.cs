namespace User_Management_3_0
{
    partial class Users
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Users));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tblFormTable = new System.Windows.Forms.TableLayoutPanel();
            this.txtLoginName = new System.Windows.Forms.RichTextBox();
            this.txtUserName = new System.Windows.Forms.RichTextBox();
            this.cmbGroupName = new System.Windows.Forms.ComboBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.RichTextBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.chkNextLogon = new System.Windows.Forms.CheckBox();
            this.chkPasswordChange = new System.Windows.Forms.CheckBox();
            this.chkPasswordNeverExpires = new System.Windows.Forms.CheckBox();
            this.chkAccountDisabled = new System.Windows.Forms.CheckBox();
            this.chkAccountLocked = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.cmdAdd = new System.Windows.Forms.ToolStripButton();
            this.cmdAdd_SS = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSave = new System.Windows.Forms.ToolStripButton();
            this.cmdSave_SS = new System.Windows.Forms.ToolStripSeparator();
            this.cmdFind = new System.Windows.Forms.ToolStripButton();
            this.cmdFind_SS = new System.Windows.Forms.ToolStripSeparator();
            this.cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.cmdDelete_SS = new System.Windows.Forms.ToolStripSeparator();
            this.cmdRefresh = new System.Windows.Forms.ToolStripButton();
            this.tmrLoad = new System.Windows.Forms.Timer(this.components);
            this.pnlMain.SuspendLayout();
            this.tblFormTable.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tblFormTable);
            this.pnlMain.Controls.Add(this.toolStrip);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(800, 478);
            this.pnlMain.TabIndex = 1;
            // 
            // tblFormTable
            // 
            this.tblFormTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblFormTable.ColumnCount = 2;
            this.tblFormTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblFormTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tblFormTable.Controls.Add(this.txtLoginName, 1, 2);
            this.tblFormTable.Controls.Add(this.txtUserName, 1, 1);
            this.tblFormTable.Controls.Add(this.cmbGroupName, 1, 0);
            this.tblFormTable.Controls.Add(this.lblGroupName, 0, 0);
            this.tblFormTable.Controls.Add(this.txtComments, 1, 9);
            this.tblFormTable.Controls.Add(this.lblComments, 0, 9);
            this.tblFormTable.Controls.Add(this.lblUserName, 0, 1);
            this.tblFormTable.Controls.Add(this.lblLoginName, 0, 2);
            this.tblFormTable.Controls.Add(this.lblPassword, 0, 3);
            this.tblFormTable.Controls.Add(this.chkNextLogon, 1, 4);
            this.tblFormTable.Controls.Add(this.chkPasswordChange, 1, 5);
            this.tblFormTable.Controls.Add(this.chkPasswordNeverExpires, 1, 6);
            this.tblFormTable.Controls.Add(this.chkAccountDisabled, 1, 7);
            this.tblFormTable.Controls.Add(this.chkAccountLocked, 1, 8);
            this.tblFormTable.Controls.Add(this.txtPassword, 1, 3);
            this.tblFormTable.Dock = System.Windows.Forms.DockStyle.Left;
            this.tblFormTable.Location = new System.Drawing.Point(0, 36);
            this.tblFormTable.Margin = new System.Windows.Forms.Padding(5, 10, 3, 2);
            this.tblFormTable.Name = "tblFormTable";
            this.tblFormTable.RowCount = 10;
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblFormTable.Size = new System.Drawing.Size(800, 442);
            this.tblFormTable.TabIndex = 3;
            // 
            // txtLoginName
            // 
            this.txtLoginName.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtLoginName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtLoginName.Location = new System.Drawing.Point(165, 93);
            this.txtLoginName.Margin = new System.Windows.Forms.Padding(4);
            this.txtLoginName.MaxLength = 25;
            this.txtLoginName.Multiline = false;
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(295, 35);
            this.txtLoginName.TabIndex = 2;
            this.txtLoginName.Text = "";
            // 
            // txtUserName
            // 
            this.txtUserName.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtUserName.Location = new System.Drawing.Point(165, 49);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4);
            this.txtUserName.MaxLength = 50;
            this.txtUserName.Multiline = false;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(295, 35);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.Text = "";
            // 
            // cmbGroupName
            // 
            this.cmbGroupName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbGroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cmbGroupName.FormattingEnabled = true;
            this.cmbGroupName.Items.AddRange(new object[] {
            "Select Time",
            "05",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55",
            "60",
            "90",
            "120",
            "180",
            "240",
            ""});
            this.cmbGroupName.Location = new System.Drawing.Point(165, 5);
            this.cmbGroupName.Margin = new System.Windows.Forms.Padding(4);
            this.cmbGroupName.Name = "cmbGroupName";
            this.cmbGroupName.Size = new System.Drawing.Size(295, 28);
            this.cmbGroupName.TabIndex = 0;
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.lblGroupName.Location = new System.Drawing.Point(52, 6);
            this.lblGroupName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 0);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(104, 38);
            this.lblGroupName.TabIndex = 97;
            this.lblGroupName.Text = "Group Name";
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtComments
            // 
            this.txtComments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtComments.Location = new System.Drawing.Point(172, 362);
            this.txtComments.Margin = new System.Windows.Forms.Padding(11, 10, 4, 4);
            this.txtComments.MaxLength = 255;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(623, 70);
            this.txtComments.TabIndex = 9;
            this.txtComments.Text = "";
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblComments.Location = new System.Drawing.Point(5, 362);
            this.lblComments.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(151, 79);
            this.lblComments.TabIndex = 99;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblUserName.Location = new System.Drawing.Point(62, 55);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(94, 33);
            this.lblUserName.TabIndex = 100;
            this.lblUserName.Text = "User Name";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLoginName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblLoginName.Location = new System.Drawing.Point(57, 99);
            this.lblLoginName.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(99, 33);
            this.lblLoginName.TabIndex = 101;
            this.lblLoginName.Text = "Login Name";
            this.lblLoginName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblPassword.Location = new System.Drawing.Point(73, 143);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(83, 33);
            this.lblPassword.TabIndex = 102;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkNextLogon
            // 
            this.chkNextLogon.AutoSize = true;
            this.chkNextLogon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkNextLogon.Location = new System.Drawing.Point(165, 181);
            this.chkNextLogon.Margin = new System.Windows.Forms.Padding(4);
            this.chkNextLogon.Name = "chkNextLogon";
            this.chkNextLogon.Size = new System.Drawing.Size(349, 24);
            this.chkNextLogon.TabIndex = 4;
            this.chkNextLogon.Text = "User must change password on next logon";
            this.chkNextLogon.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkNextLogon.UseVisualStyleBackColor = true;
            this.chkNextLogon.CheckedChanged += new System.EventHandler(this.chkNextLogon_CheckedChanged);
            // 
            // chkPasswordChange
            // 
            this.chkPasswordChange.AutoSize = true;
            this.chkPasswordChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkPasswordChange.Location = new System.Drawing.Point(165, 216);
            this.chkPasswordChange.Margin = new System.Windows.Forms.Padding(4);
            this.chkPasswordChange.Name = "chkPasswordChange";
            this.chkPasswordChange.Size = new System.Drawing.Size(258, 24);
            this.chkPasswordChange.TabIndex = 5;
            this.chkPasswordChange.Text = "User cannot change password";
            this.chkPasswordChange.UseVisualStyleBackColor = true;
            this.chkPasswordChange.CheckedChanged += new System.EventHandler(this.chkPasswordChange_CheckedChanged);
            // 
            // chkPasswordNeverExpires
            // 
            this.chkPasswordNeverExpires.AutoSize = true;
            this.chkPasswordNeverExpires.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPasswordNeverExpires.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkPasswordNeverExpires.Location = new System.Drawing.Point(165, 251);
            this.chkPasswordNeverExpires.Margin = new System.Windows.Forms.Padding(4);
            this.chkPasswordNeverExpires.Name = "chkPasswordNeverExpires";
            this.chkPasswordNeverExpires.Size = new System.Drawing.Size(630, 26);
            this.chkPasswordNeverExpires.TabIndex = 6;
            this.chkPasswordNeverExpires.Text = "Password Never Expires";
            this.chkPasswordNeverExpires.UseVisualStyleBackColor = true;
            this.chkPasswordNeverExpires.CheckedChanged += new System.EventHandler(this.chkPasswordNeverExpires_CheckedChanged);
            // 
            // chkAccountDisabled
            // 
            this.chkAccountDisabled.AutoSize = true;
            this.chkAccountDisabled.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkAccountDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkAccountDisabled.Location = new System.Drawing.Point(165, 286);
            this.chkAccountDisabled.Margin = new System.Windows.Forms.Padding(4);
            this.chkAccountDisabled.Name = "chkAccountDisabled";
            this.chkAccountDisabled.Size = new System.Drawing.Size(177, 26);
            this.chkAccountDisabled.TabIndex = 7;
            this.chkAccountDisabled.Text = "Account is disabled";
            this.chkAccountDisabled.UseVisualStyleBackColor = true;
            this.chkAccountDisabled.Paint += new System.Windows.Forms.PaintEventHandler(this.chkAccountDisabled_Paint);
            // 
            // chkAccountLocked
            // 
            this.chkAccountLocked.AutoSize = true;
            this.chkAccountLocked.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkAccountLocked.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkAccountLocked.Location = new System.Drawing.Point(165, 321);
            this.chkAccountLocked.Margin = new System.Windows.Forms.Padding(4);
            this.chkAccountLocked.Name = "chkAccountLocked";
            this.chkAccountLocked.Size = new System.Drawing.Size(163, 26);
            this.chkAccountLocked.TabIndex = 8;
            this.chkAccountLocked.Text = "Account is locked";
            this.chkAccountLocked.UseVisualStyleBackColor = true;
            // 
            // txtPassword
            // 
            this.txtPassword.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtPassword.Location = new System.Drawing.Point(164, 135);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(296, 26);
            this.txtPassword.TabIndex = 3;
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdAdd,
            this.cmdAdd_SS,
            this.cmdSave,
            this.cmdSave_SS,
            this.cmdFind,
            this.cmdFind_SS,
            this.cmdDelete,
            this.cmdDelete_SS,
            this.cmdRefresh});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(800, 36);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "ToolStrip";
            // 
            // cmdAdd
            // 
            this.cmdAdd.AutoSize = false;
            this.cmdAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdAdd.Image = ((System.Drawing.Image)(resources.GetObject("cmdAdd.Image")));
            this.cmdAdd.ImageTransparentColor = System.Drawing.Color.Black;
            this.cmdAdd.Margin = new System.Windows.Forms.Padding(15, 1, 15, 2);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(36, 36);
            this.cmdAdd.Text = "&Add";
            this.cmdAdd.ToolTipText = "Add Records";
            this.cmdAdd.Visible = false;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdAdd_SS
            // 
            this.cmdAdd_SS.Name = "cmdAdd_SS";
            this.cmdAdd_SS.Size = new System.Drawing.Size(6, 36);
            this.cmdAdd_SS.Visible = false;
            // 
            // cmdSave
            // 
            this.cmdSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("cmdSave.Image")));
            this.cmdSave.ImageTransparentColor = System.Drawing.Color.Black;
            this.cmdSave.Margin = new System.Windows.Forms.Padding(15, 1, 15, 2);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(24, 33);
            this.cmdSave.Text = "&Save";
            this.cmdSave.ToolTipText = "Save Records";
            this.cmdSave.Visible = false;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdSave_SS
            // 
            this.cmdSave_SS.Name = "cmdSave_SS";
            this.cmdSave_SS.Size = new System.Drawing.Size(6, 36);
            this.cmdSave_SS.Visible = false;
            // 
            // cmdFind
            // 
            this.cmdFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdFind.Image = ((System.Drawing.Image)(resources.GetObject("cmdFind.Image")));
            this.cmdFind.ImageTransparentColor = System.Drawing.Color.Black;
            this.cmdFind.Margin = new System.Windows.Forms.Padding(15, 1, 15, 2);
            this.cmdFind.Name = "cmdFind";
            this.cmdFind.Size = new System.Drawing.Size(24, 33);
            this.cmdFind.Text = "&Find";
            this.cmdFind.ToolTipText = "Find Records";
            this.cmdFind.Visible = false;
            this.cmdFind.Click += new System.EventHandler(this.cmdFind_Click);
            // 
            // cmdFind_SS
            // 
            this.cmdFind_SS.Name = "cmdFind_SS";
            this.cmdFind_SS.Size = new System.Drawing.Size(6, 36);
            this.cmdFind_SS.Visible = false;
            // 
            // cmdDelete
            // 
            this.cmdDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmdDelete.Image")));
            this.cmdDelete.ImageTransparentColor = System.Drawing.Color.Black;
            this.cmdDelete.Margin = new System.Windows.Forms.Padding(15, 1, 15, 2);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(24, 33);
            this.cmdDelete.Text = "&Delete";
            this.cmdDelete.ToolTipText = "Delete Records";
            this.cmdDelete.Visible = false;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdDelete_SS
            // 
            this.cmdDelete_SS.Name = "cmdDelete_SS";
            this.cmdDelete_SS.Size = new System.Drawing.Size(6, 36);
            this.cmdDelete_SS.Visible = false;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("cmdRefresh.Image")));
            this.cmdRefresh.ImageTransparentColor = System.Drawing.Color.Black;
            this.cmdRefresh.Margin = new System.Windows.Forms.Padding(15, 1, 15, 2);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(24, 33);
            this.cmdRefresh.Text = "&Refresh";
            this.cmdRefresh.ToolTipText = "Refresh Records";
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // tmrLoad
            // 
            this.tmrLoad.Enabled = true;
            this.tmrLoad.Tick += new System.EventHandler(this.tmrLoad_Tick);
            // 
            // Users
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 478);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Users";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "USERS";
            this.pnlMain.ResumeLayout(false);
            this.tblFormTable.ResumeLayout(false);
            this.tblFormTable.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton cmdAdd;
        private System.Windows.Forms.ToolStripSeparator cmdAdd_SS;
        private System.Windows.Forms.ToolStripButton cmdSave;
        private System.Windows.Forms.ToolStripSeparator cmdSave_SS;
        private System.Windows.Forms.ToolStripButton cmdFind;
        private System.Windows.Forms.ToolStripSeparator cmdFind_SS;
        private System.Windows.Forms.ToolStripButton cmdDelete;
        private System.Windows.Forms.ToolStripSeparator cmdDelete_SS;
        private System.Windows.Forms.ToolStripButton cmdRefresh;
        private System.Windows.Forms.TableLayoutPanel tblFormTable;
        internal System.Windows.Forms.Label lblGroupName;
        internal System.Windows.Forms.Label lblComments;
        internal System.Windows.Forms.RichTextBox txtComments;
        internal System.Windows.Forms.Label lblUserName;
        internal System.Windows.Forms.Label lblLoginName;
        internal System.Windows.Forms.Label lblPassword;
        internal System.Windows.Forms.CheckBox chkNextLogon;
        internal System.Windows.Forms.CheckBox chkPasswordChange;
        internal System.Windows.Forms.CheckBox chkPasswordNeverExpires;
        internal System.Windows.Forms.CheckBox chkAccountDisabled;
        internal System.Windows.Forms.CheckBox chkAccountLocked;
        internal System.Windows.Forms.RichTextBox txtLoginName;
        internal System.Windows.Forms.RichTextBox txtUserName;
        internal System.Windows.Forms.ComboBox cmbGroupName;
        private System.Windows.Forms.Timer tmrLoad;
        private System.Windows.Forms.TextBox txtPassword;
    }
}
