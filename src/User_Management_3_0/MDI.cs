/*
 * Startup form. Its Load creates the SQLite settings database from the embedded UM_3_0.sql script
 * when UM_3_0.db is absent. It then reads Application_Config into
 * clsDeclaration.Application_Config_DT and derives the shared static settings
 * Destination_Selected, KeyBoardDisplay and LoginName from it. Screens opened later from the menu
 * can read those fields only after Load has run without error. Each menu click opens a new
 * instance of its screen.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

#endregion

namespace User_Management_3_0
{
    /// <summary>
    /// The main window: reads the settings once and opens the Users, User Group and audit report
    /// screens from its menu.
    /// </summary>
    public class MDI : Form
    {
        #region "DECLARATION AREA"

        private Functions Functions = new Functions();
        private clsSQLite clsSQLite = new clsSQLite();

        #endregion

        #region "CONSTRUCTOR"
        public MDI()
        {
            InitializeComponent();
        }
        #endregion

        #region "LOAD EVENT"
        private void MDI_Load(object sender, EventArgs e)
        {
            Exception exception = null;

            // THE SETTINGS DATABASE IS MADE FROM ITS SCRIPT WHERE IT IS MISSING
            if (!File.Exists(GeneralFunctions.Application_Path() + "\\UM_3_0.db"))
            {
                // The whole script is read from the resource stream and passed in as one query.
                // Any failure stops Load before a setting is read.
                using (StreamReader objReader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("UM_3_0.sql")))
                    clsSQLite.UpdateSQLLiteTabelQuery(objReader.ReadToEnd(), null, out exception);
                if (exception != null)
                {
                    MessageBox.Show(exception.Message, this.Text + ":- SETTINGS DATABASE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning here skips the config read, so none of the settings below are
                    // assigned.
                    return;
                }
            }

            clsDeclaration.Application_Config_DT = clsSQLite.GetSQLiteDataTable("SELECT * FROM Application_Config ORDER BY Configid", null, out exception);
            if (exception != null)
            {
                MessageBox.Show(exception.Message, this.Text + ":- APPLICATION CONFIG", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Looks up the Source row by its ParameterCode. With no such row the destination falls
            // back to Destination.UMA_DB, so a missing row is not an error.
            DataRow drSource = clsDeclaration.Application_Config_DT.Select("ParameterCode='" + clsDeclaration.ParameterCode.Source + "'").FirstOrDefault();
            clsDeclaration.Destination_Selected = drSource != null ? drSource["ParameterValue"].ToString() : clsDeclaration.Destination.UMA_DB.ToString();

            DataRow drKeyboard = clsDeclaration.Application_Config_DT.Select("ParameterCode='" + clsDeclaration.ParameterCode.Windows_Keyboard + "'").FirstOrDefault();
            // Without this row KeyBoardDisplay keeps whatever value it already held.
            // Convert.ToInt16 throws if the stored value is not a whole number in range.
            if (drKeyboard != null) clsDeclaration.KeyBoardDisplay = Convert.ToInt16(drKeyboard["ParameterValue"]);

            // WHO RUNS THE PROGRAM; EVERY AUDIT ROW CARRIES IT
            clsDeclaration.LoginName = Environment.UserName;

            // Set last, so the error boxes above use the caption as it then stands, USER
            // MANAGEMENT.
            this.Text = "USER MANAGEMENT " + Functions.GetFileVersionNo();
        }
        #endregion

        #region "MENU EVENTS"
        private void mnuUsers_Click(object sender, EventArgs e)
        {
            Users frmUsers = new Users();
            // Tag is set to the ParameterCode before Show, so it is already in place when the
            // child form loads.
            frmUsers.Tag = clsDeclaration.ParameterCode.User_Access;
            frmUsers.MdiParent = this;
            frmUsers.Show();
        }

        private void mnuUserGroup_Click(object sender, EventArgs e)
        {
            UserGroup frmUserGroup = new UserGroup();
            frmUserGroup.Tag = clsDeclaration.ParameterCode.Group_Access;
            frmUserGroup.MdiParent = this;
            frmUserGroup.Show();
        }

        private void mnuAuditReport_Click(object sender, EventArgs e)
        {
            Report_Builder frmReport_Builder = new Report_Builder();
            // Unlike the two screens above, the report gets no MdiParent and opens as a separate
            // top-level window.
            frmReport_Builder.Show();
        }
        #endregion

        #region "DESIGNER"
        private void InitializeComponent()
        {
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAuditReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUsers,
            this.mnuUserGroup,
            this.mnuAuditReport});
            this.mnuMain.Name = "mnuMain";
            // 
            // mnuUsers
            // 
            this.mnuUsers.Name = "mnuUsers";
            this.mnuUsers.Text = "&USERS";
            this.mnuUsers.Click += new System.EventHandler(this.mnuUsers_Click);
            // 
            // mnuUserGroup
            // 
            this.mnuUserGroup.Name = "mnuUserGroup";
            this.mnuUserGroup.Text = "USER &GROUP";
            this.mnuUserGroup.Click += new System.EventHandler(this.mnuUserGroup_Click);
            // 
            // mnuAuditReport
            // 
            this.mnuAuditReport.Name = "mnuAuditReport";
            this.mnuAuditReport.Text = "AUDIT &REPORT";
            this.mnuAuditReport.Click += new System.EventHandler(this.mnuAuditReport_Click);
            // 
            // MDI
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.mnuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnuMain;
            this.Name = "MDI";
            this.Text = "USER MANAGEMENT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MDI_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuUsers;
        private ToolStripMenuItem mnuUserGroup;
        private ToolStripMenuItem mnuAuditReport;
        #endregion
    }
}
