namespace User_Management_3_0
{
    partial class Report_Builder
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Report_Builder));
            this.tmrLoad = new System.Windows.Forms.Timer(this.components);
            this.tblFormTable = new System.Windows.Forms.TableLayoutPanel();
            this.txtLogEvent = new System.Windows.Forms.RichTextBox();
            this.lblLogEvent = new System.Windows.Forms.Label();
            this.txtLoginName = new System.Windows.Forms.RichTextBox();
            this.txtToDate = new System.Windows.Forms.DateTimePicker();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.txtFromDate = new System.Windows.Forms.DateTimePicker();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdReport = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tblBottom = new System.Windows.Forms.TableLayoutPanel();
            this.tblFormTable.SuspendLayout();
            this.tblBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrLoad
            // 
            this.tmrLoad.Enabled = true;
            this.tmrLoad.Tick += new System.EventHandler(this.tmrLoad_Tick);
            // 
            // tblFormTable
            // 
            this.tblFormTable.BackColor = System.Drawing.Color.Transparent;
            this.tblFormTable.ColumnCount = 4;
            this.tblFormTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblFormTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tblFormTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblFormTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tblFormTable.Controls.Add(this.txtLogEvent, 1, 2);
            this.tblFormTable.Controls.Add(this.lblLogEvent, 0, 2);
            this.tblFormTable.Controls.Add(this.txtLoginName, 1, 1);
            this.tblFormTable.Controls.Add(this.txtToDate, 3, 0);
            this.tblFormTable.Controls.Add(this.lblToDate, 2, 0);
            this.tblFormTable.Controls.Add(this.lblLoginName, 0, 1);
            this.tblFormTable.Controls.Add(this.lblFromDate, 0, 0);
            this.tblFormTable.Controls.Add(this.txtFromDate, 1, 0);
            this.tblFormTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblFormTable.Location = new System.Drawing.Point(0, 0);
            this.tblFormTable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblFormTable.Name = "tblFormTable";
            this.tblFormTable.RowCount = 3;
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tblFormTable.Size = new System.Drawing.Size(964, 116);
            this.tblFormTable.TabIndex = 0;
            // 
            // txtLogEvent
            // 
            this.txtLogEvent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tblFormTable.SetColumnSpan(this.txtLogEvent, 3);
            this.txtLogEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLogEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtLogEvent.Location = new System.Drawing.Point(148, 82);
            this.txtLogEvent.Margin = new System.Windows.Forms.Padding(4);
            this.txtLogEvent.MaxLength = 50;
            this.txtLogEvent.Multiline = false;
            this.txtLogEvent.Name = "txtLogEvent";
            this.txtLogEvent.Size = new System.Drawing.Size(812, 30);
            this.txtLogEvent.TabIndex = 11;
            this.txtLogEvent.Text = "";
            // 
            // lblLogEvent
            // 
            this.lblLogEvent.AutoSize = true;
            this.lblLogEvent.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLogEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogEvent.Location = new System.Drawing.Point(40, 78);
            this.lblLogEvent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLogEvent.Name = "lblLogEvent";
            this.lblLogEvent.Size = new System.Drawing.Size(100, 38);
            this.lblLogEvent.TabIndex = 142;
            this.lblLogEvent.Text = "Log Event";
            // 
            // txtLoginName
            // 
            this.txtLoginName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tblFormTable.SetColumnSpan(this.txtLoginName, 3);
            this.txtLoginName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLoginName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoginName.Location = new System.Drawing.Point(148, 44);
            this.txtLoginName.Margin = new System.Windows.Forms.Padding(4);
            this.txtLoginName.MaxLength = 25;
            this.txtLoginName.Multiline = false;
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(812, 30);
            this.txtLoginName.TabIndex = 11;
            this.txtLoginName.Text = "";
            // 
            // txtToDate
            // 
            this.txtToDate.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.txtToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.txtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtToDate.Location = new System.Drawing.Point(629, 4);
            this.txtToDate.Margin = new System.Windows.Forms.Padding(4);
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.ShowUpDown = true;
            this.txtToDate.Size = new System.Drawing.Size(329, 41);
            this.txtToDate.TabIndex = 11;
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDate.Location = new System.Drawing.Point(539, 0);
            this.lblToDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(82, 40);
            this.lblToDate.TabIndex = 127;
            this.lblToDate.Text = "To Date";
            this.lblToDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLoginName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoginName.Location = new System.Drawing.Point(23, 40);
            this.lblLoginName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(117, 38);
            this.lblLoginName.TabIndex = 119;
            this.lblLoginName.Text = "Login Name";
            this.lblLoginName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDate.Location = new System.Drawing.Point(37, 0);
            this.lblFromDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(103, 40);
            this.lblFromDate.TabIndex = 118;
            this.lblFromDate.Text = "From Date";
            this.lblFromDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFromDate
            // 
            this.txtFromDate.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.txtFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.txtFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFromDate.Location = new System.Drawing.Point(148, 4);
            this.txtFromDate.Margin = new System.Windows.Forms.Padding(4);
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.ShowUpDown = true;
            this.txtFromDate.Size = new System.Drawing.Size(328, 41);
            this.txtFromDate.TabIndex = 120;
            // 
            // cmdClose
            // 
            this.cmdClose.AutoSize = true;
            this.cmdClose.BackColor = System.Drawing.Color.Transparent;
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdClose.FlatAppearance.BorderSize = 0;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.ForeColor = System.Drawing.Color.Black;
            this.cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("cmdClose.Image")));
            this.cmdClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdClose.Location = new System.Drawing.Point(486, 4);
            this.cmdClose.Margin = new System.Windows.Forms.Padding(4);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(125, 46);
            this.cmdClose.TabIndex = 9;
            this.cmdClose.Text = "&Close";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.cmdClose, "CLOSE FORM");
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdReport
            // 
            this.cmdReport.AutoSize = true;
            this.cmdReport.BackColor = System.Drawing.Color.Transparent;
            this.cmdReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdReport.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdReport.FlatAppearance.BorderSize = 0;
            this.cmdReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdReport.ForeColor = System.Drawing.Color.Black;
            this.cmdReport.Image = ((System.Drawing.Image)(resources.GetObject("cmdReport.Image")));
            this.cmdReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdReport.Location = new System.Drawing.Point(289, 4);
            this.cmdReport.Margin = new System.Windows.Forms.Padding(4);
            this.cmdReport.Name = "cmdReport";
            this.cmdReport.Size = new System.Drawing.Size(189, 46);
            this.cmdReport.TabIndex = 8;
            this.cmdReport.Text = "&View Report";
            this.cmdReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.cmdReport, "VIEW REPORT");
            this.cmdReport.UseVisualStyleBackColor = false;
            this.cmdReport.Click += new System.EventHandler(this.cmdReport_Click);
            // 
            // tblBottom
            // 
            this.tblBottom.ColumnCount = 2;
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblBottom.Controls.Add(this.cmdReport, 0, 0);
            this.tblBottom.Controls.Add(this.cmdClose, 1, 0);
            this.tblBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblBottom.Location = new System.Drawing.Point(0, 325);
            this.tblBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblBottom.Name = "tblBottom";
            this.tblBottom.RowCount = 2;
            this.tblBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tblBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblBottom.Size = new System.Drawing.Size(964, 68);
            this.tblBottom.TabIndex = 10;
            this.tblBottom.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tblBottom_CellPaint);
            // 
            // Report_Builder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(964, 393);
            this.Controls.Add(this.tblBottom);
            this.Controls.Add(this.tblFormTable);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Report_Builder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "USER MANAGMENT AUDIT REPORT";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Report_Builder_Load);
            this.tblFormTable.ResumeLayout(false);
            this.tblFormTable.PerformLayout();
            this.tblBottom.ResumeLayout(false);
            this.tblBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer tmrLoad;
        internal System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.Button cmdReport;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel tblFormTable;
        internal System.Windows.Forms.Label lblFromDate;
        internal System.Windows.Forms.Label lblLoginName;
        private System.Windows.Forms.TableLayoutPanel tblBottom;
        internal System.Windows.Forms.RichTextBox txtLoginName;
        internal System.Windows.Forms.DateTimePicker txtToDate;
        internal System.Windows.Forms.Label lblToDate;
        internal System.Windows.Forms.DateTimePicker txtFromDate;
        internal System.Windows.Forms.RichTextBox txtLogEvent;
        internal System.Windows.Forms.Label lblLogEvent;
    }
}
