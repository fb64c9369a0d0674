/*
 * Builds a filtered audit-trail query and opens the report viewer on its results. On load, the
 * form sizes itself to half the primary screen and creates a please-wait control. The enabled
 * timer then runs one setup pass: it sets the license flag from the Activation table, loads
 * Report_Config and reads the keyboard setting. Clicking the report button queries UserAuditTrail
 * by date range and optional text filters, stores the results in static fields on clsDeclaration,
 * reloads Report_Config and shows Report_Viewer.
 */
using iTextSharp.text;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace User_Management_3_0
{
    public partial class Report_Builder : Form
    {
        /// <summary>
        /// Assigned in Report_Builder_Load, then shown before and hidden after each database step
        /// in the timer tick and the report click.
        /// </summary>
        UserControl frmWait;

        clsSQLite clsSQLite = new clsSQLite();
        GeneralFunctions GeneralFunctions = new GeneralFunctions();
        Functions Functions = new Functions();

        /// <summary>
        /// Only row 0 is read; its ProductKey and ActivationKey columns decide the license flag.
        /// </summary>
        DataTable Activation_DT = new DataTable();


        public Report_Builder()
        {
            InitializeComponent();
        }

        #region USER DEFINED FUNCTION
        /// <summary>
        /// A working area of 1920 by 1040 gives 0.50 of each, so the client area becomes 960 by 520
        /// before the form is centred and its fonts are scaled.
        /// </summary>
        private void Report_Builder_Load(object sender, EventArgs e)
        {
            int h_Height = Convert.ToInt32(Screen.PrimaryScreen.WorkingArea.Height * 0.50);
            int w_Width = Convert.ToInt32(Screen.PrimaryScreen.WorkingArea.Width * 0.50);

            this.ClientSize = new System.Drawing.Size(w_Width, h_Height);
            this.CenterToScreen();
            Functions.SetControl_Height_Width(tblFormTable);
            Functions.SetControlFonts(this.Width, this.Height, this.Width + 25, this.Height + 25, tblFormTable);
            // The timer tick and the report click both use frmWait, so it must be assigned here
            // before either runs.
            frmWait = Functions.AddPleaseWaitControl(this);
            
        }


        #endregion

        #region CONTROL EVENTS
        private void tmrLoad_Tick(object sender, EventArgs e)
        {
            // Turning the timer off first makes this setup run once, so the keyboard Click
            // handlers below are attached only once.
            tmrLoad.Enabled = false;

            DSIT_LicenseKey.clsActivationKey clsActivationKey = new DSIT_LicenseKey.clsActivationKey();
            System.Exception ex = null;

            Functions.DisplayPleaseWaitControl(frmWait, true);
            Functions.Delay(1);


            Activation_DT = null;
            Activation_DT = clsSQLite.GetSQLiteDataTable("SELECT * FROM Activation ", null, out ex);
            if (ex != null )
            {
                Functions.DisplayPleaseWaitControl(frmWait, false);
                MessageBox.Show(ex.Message, this.Text + ":- Activation", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            // An empty ActivationKey skips validation and goes straight to NL; otherwise
            // ValidateCode checks the stored ProductKey against the ActivationKey.
            if ((Activation_DT.Rows[0]["ActivationKey"].ToString() ?? "") != string.Empty)
            {

                if (clsActivationKey.ValidateCode(Activation_DT.Rows[0]["ProductKey"].ToString(), Activation_DT.Rows[0]["ActivationKey"].ToString()))
                {
                    //************** L=Licensed
                    clsDeclaration.ApplicationLicense = "L";
                }
                else
                {
                    //************** NL=NOT LICENSED
                    clsDeclaration.ApplicationLicense = "NL";
                }

            }
            else
            {
                //************** NL=NOT LICENSED
                clsDeclaration.ApplicationLicense = "NL";
            }

            // cmdReport_Click loads Report_Config again just before it opens the viewer.
            clsDeclaration.Report_Config_DT = clsSQLite.GetSQLiteDataTable("SELECT * FROM Report_Config", null, out ex);
            if (ex != null)
            {
                Functions.DisplayPleaseWaitControl(frmWait, false);
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                DataTable dt = clsSQLite.GetSQLiteDataTable("SELECT * FROM Application_Config WHERE ParameterCode ='WKEY' ORDER BY Configid", null, out ex);
                if (ex != null)
                {
                    Functions.DisplayPleaseWaitControl(frmWait, false);
                    MessageBox.Show(ex.Message, this.Text + ":- APPLICATION CONFIG", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Only the first WKEY row, in Configid order, is used; if there are no rows,
                    // KeyBoardDisplay keeps the value it already had.
                    if (dt != null && dt.Rows.Count > 0) clsDeclaration.KeyBoardDisplay =Convert.ToInt16( dt.Rows[0]["ParameterValue"] );
                    if (dt != null) dt.Dispose();
                    //**** IS KEYBOARD ***************
                    if  (clsDeclaration.KeyBoardDisplay == 1)
                    {
                        //******* ADD CLICK EVENTS *************
                        txtLoginName.Click += KeyBoard_Click;
                        txtLogEvent.Click += KeyBoard_Click;
                    }

                    // Fonts are scaled a second time at the end of setup, using the current form
                    // size.
                    Functions.SetControlFonts(this.Width, this.Height, this.Width + 25, this.Height + 25, tblFormTable);
                    Functions.DisplayPleaseWaitControl(frmWait, false);

                }
            }
           
        }

        private void KeyBoard_Click(object sender, EventArgs e)
        {
            // The sender is whichever text box was clicked, so the keyboard is attached to that
            // control.
            Functions.CallKeyBoard(this, ((Control)sender));
        }


        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only row 1, the 20% strip under the buttons, is filled: column 0 in red and column 1 in
        /// blue; row 0 keeps the form's background.
        /// </summary>
        private void tblBottom_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            //***** RED
            if (e.Row == 1)
            {
                if (e.Column == 0) e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(227, 30, 37)), e.CellBounds);
                else e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 96, 170)), e.CellBounds);
            }
        }

        private void cmdReport_Click(object sender, EventArgs e)
        {
            System.Exception ex = null;
            // Both translated values are saved on clsDeclaration and are also bound as the query
            // parameters below.
            clsDeclaration.Report_FromDateTime = GeneralFunctions.TranslateDateTime(txtFromDate.Value);
            clsDeclaration.Report_ToDateTime = GeneralFunctions.TranslateDateTime(txtToDate.Value);


            Functions.DisplayPleaseWaitControl(frmWait, true);
            Functions.Delay(1);

            List<SQLiteParameter> Params = new List<SQLiteParameter>();
            Params.Add(new SQLiteParameter("@FromDate", clsDeclaration.Report_FromDateTime));
            Params.Add(new SQLiteParameter("@ToDate", clsDeclaration.Report_ToDateTime));

            // BETWEEN includes both ends of the range. Each filter adds SQL only when its box has
            // text, and that text is always bound as a parameter, never spliced into the string.
            string strSQL = "SELECT * FROM UserAuditTrail WHERE (LogDateTime BETWEEN @FromDate AND @ToDate)";
            if (txtLoginName.Text != string.Empty)
            {
                strSQL += " AND LoginName like @LoginName";
                // Wrapping the text in % makes it a substring match, so "adm" becomes "%adm%" and
                // matches any login name containing it.
                Params.Add(new SQLiteParameter("@LoginName", "%" + txtLoginName.Text + "%"));
            }
            if (txtLogEvent.Text != string.Empty)
            {
                // The same @LogEvent value is tested against three columns, and a match in any one
                // of them keeps the row.
                strSQL += " AND ((FormName like @LogEvent)  OR (RecordName like @LogEvent)  OR (Parameter like @LogEvent))";
                Params.Add(new SQLiteParameter("@LogEvent", "%" + txtLogEvent.Text + "%"));
            }
            strSQL += " ORDER BY LogDateTime"; 


            // Each of the three early exits below hides the wait control before its message box,
            // so the form is not left blocked.
            clsDeclaration.Report_DT = clsSQLite.GetSQLiteDataTable(strSQL, Params.ToArray(), out ex);
            if (ex != null)
            {
                Functions.DisplayPleaseWaitControl(frmWait, false);

                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            if (clsDeclaration.Report_DT == null)
            {
                Functions.DisplayPleaseWaitControl(frmWait, false);
                MessageBox.Show("REPORT DATA IS NULL", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (clsDeclaration.Report_DT.Rows.Count == 0)
            {
                Functions.DisplayPleaseWaitControl(frmWait, false);
                MessageBox.Show("NO RECORD FOUND", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            strSQL = "SELECT * FROM Report_Config";
            clsDeclaration.Report_Config_DT = clsSQLite.GetSQLiteDataTable(strSQL, null, out ex);
            if (ex != null)
            {
                Functions.DisplayPleaseWaitControl(frmWait, false);
                MessageBox.Show(ex.Message, this.Text + ": - Report Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
   
            Functions.DisplayPleaseWaitControl(frmWait, false);
            // Show opens the viewer without blocking, so this form stays open and can run another
            // report.
            Report_Viewer Dialog = new Report_Viewer();
            Dialog.Show();

        }
        #endregion
    }
}
