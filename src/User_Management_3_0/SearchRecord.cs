/*
 * Both public fields must be set before the form loads. ParameterCode picks the data source in
 * Load, and MasterForm picks which DisplayRecord receives the chosen row. Any other ParameterCode
 * leaves the grid unbound and empty.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace User_Management_3_0
{
    /// <summary>
    /// Lists the users or the groups, as ParameterCode says; double-clicking a row hands it to the
    /// master form's DisplayRecord and closes.
    /// </summary>
    public class SearchRecord : Form
    {
        #region "DECLARATION AREA"

        private Functions Functions = new Functions();
        public string ParameterCode;
        public Form MasterForm;

        #endregion

        #region "CONSTRUCTOR"
        public SearchRecord()
        {
            InitializeComponent();
        }
        #endregion

        #region "LOAD EVENT"
        private void SearchRecord_Load(object sender, EventArgs e)
        {
            if (ParameterCode == clsDeclaration.ParameterCode.User_Access)
                dgvRecords.DataSource = Functions.UsersPopulate();
            else if (ParameterCode == clsDeclaration.ParameterCode.Group_Access)
                dgvRecords.DataSource = Functions.UserGroupPopulate();
        }
        #endregion

        #region "GRID DOUBLE CLICK"
        private void dgvRecords_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header is double-clicked, and the header has no bound row.
            if (e.RowIndex < 0) return;

            // The cast works only while the grid is bound to a DataTable or DataView, whose rows
            // arrive as DataRowView items.
            DataRow drRecord = ((DataRowView)dgvRecords.Rows[e.RowIndex].DataBoundItem).Row;
            if (MasterForm is Users)
                ((Users)MasterForm).DisplayRecord(drRecord);
            else if (MasterForm is UserGroup)
                ((UserGroup)MasterForm).DisplayRecord(drRecord);
            // The form closes even when MasterForm is neither type, and in that case the row is
            // dropped.
            this.Close();
        }
        #endregion

        #region "DESIGNER"
        private void InitializeComponent()
        {
            this.dgvRecords = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRecords
            // 
            this.dgvRecords.AllowUserToAddRows = false;
            this.dgvRecords.AllowUserToDeleteRows = false;
            this.dgvRecords.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecords.Name = "dgvRecords";
            this.dgvRecords.ReadOnly = true;
            this.dgvRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecords.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRecords_CellDoubleClick);
            // 
            // SearchRecord
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.dgvRecords);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SearchRecord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecords)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView dgvRecords;
        #endregion
    }
}
