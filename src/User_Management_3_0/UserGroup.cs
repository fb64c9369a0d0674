/*
 * Creates, renames and deletes local Windows groups on this machine through the WinNT directory
 * provider, and records each change through an audit-trail object. The Display_DR field decides
 * the mode: when it is null, Save creates a group. DisplayRecord fills it with a row, and Save and
 * Delete then look the group up by that row's stored name instead of the text box.
 * cmdRefresh_Click clears the fields and Display_DR to return to add mode; the Add button, a
 * successful add and a successful delete all call it. Load sizes the form from its parent, wires
 * the button handlers and toolbar access, and the timer later resizes the layout once.
 */
#region USING DIRECTIVES

using System;
using System.Windows.Forms;
using System.Data;
using System.DirectoryServices;

#endregion

namespace User_Management_3_0
{
    public class UserGroup : Form
    {
        #region "DECLARATION AREA"

        // CLASS OBJECT

        private UserAuditTrial objAuditTrial = new UserAuditTrial();
        /// <summary>
        /// Helper instance supplying the please-wait overlay, the delay, the on-screen keyboard
        /// call and toolbar access.
        /// </summary>
        private Functions Functions = new Functions();
        /// <summary>
        /// Cursor that was active before the pointer entered a toolbar button. Null means no hand
        /// cursor is showing, so a second MouseEnter without a MouseLeave cannot store Hand as the
        /// cursor to restore.
        /// </summary>
        private Cursor savedCursor;
        /// <summary>
        /// Row loaded through DisplayRecord, or null while entering a new group. Its GroupName
        /// column holds the group's current name on the machine; Save and Delete look the group up
        /// by it, and Save updates it after a rename.
        /// </summary>
        private DataRow Display_DR;
        /// <summary>
        /// Receives the error reported by SetFormToolBarAccess in Load; a non-null value is shown
        /// to the user.
        /// </summary>
        private Exception exception = null;
        /// <summary>
        /// Name used to find the group on the machine; Save and Delete each set it before the
        /// lookup.
        /// </summary>
        private string GroupName;
        private clsSQLite clsSQLite = new clsSQLite();
        /// <summary>
        /// Overlay created in Load. Save and Delete show it before directory work and must hide it
        /// on every exit path.
        /// </summary>
        private UserControl frmWait;
        private MessageBoxButtons buttons = MessageBoxButtons.OK;

        #endregion

        #region "CONSTRUCTOR & CLOSE"



        /// <summary>
        /// clsResize takes the form, so it is built after InitializeComponent; Load and the timer
        /// tick both depend on it.
        /// </summary>
        public UserGroup()
		{
			InitializeComponent();
            _form_resize = new clsResize(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "PROPERTIES"

		#endregion
        #region "METHODS"
        #endregion

        #region "EVENTS"
        #region "LOAD EVENT"
        /// <summary>
        /// Parent and Tag must be non-null because both are dereferenced here. Size example: a
        /// parent 1024 wide gives a form 999 wide.
        /// </summary>
        private void UserGroup_Load(System.Object sender, System.EventArgs e)
		{
            // ASSIGNING FORM WIDTH & HEIGHT BASED ON THE PARENT MENU

            this.Width = this.Parent.Width - 25;
            this.Height = this.Parent.Height - 25;
            txtGroupName.Text = string.Empty;
            txtComments.Text = string.Empty;

            // Add stays disabled until DisplayRecord loads an existing group, since its only
            // effect is to leave that mode.
            cmdAdd.Enabled = false;

            cmdAdd.MouseEnter += new EventHandler(Button_MouseEnter);
            cmdAdd.MouseLeave += new EventHandler(Button_MouseLeave);
            cmdSave.MouseEnter += new EventHandler(Button_MouseEnter);
            cmdSave.MouseLeave += new EventHandler(Button_MouseLeave);
            cmdFind.MouseEnter += new EventHandler(Button_MouseEnter);
            cmdFind.MouseLeave += new EventHandler(Button_MouseLeave);
            cmdDelete.MouseEnter += new EventHandler(Button_MouseEnter);
            cmdDelete.MouseLeave += new EventHandler(Button_MouseLeave);
            cmdRefresh.MouseEnter += new EventHandler(Button_MouseEnter);
            cmdRefresh.MouseLeave += new EventHandler(Button_MouseLeave);
            

            // Clicking the text boxes opens the on-screen keyboard only when KeyBoardDisplay is 1.
            if (clsDeclaration.KeyBoardDisplay == 1)
            {
                txtGroupName.Click += new EventHandler(KeyBoard_Click);
                txtComments.Click += new EventHandler(KeyBoard_Click);
            }
            frmWait = Functions.AddPleaseWaitControl(this);
            // The designer hides Add, Save, Find and Delete. This call receives the toolstrip and
            // the form's Tag; any error it reports is shown, and Load carries on.
            Functions.SetFormToolBarAccess(toolStrip, this.Tag.ToString(), out exception);
            if (exception != null) MessageBox.Show(exception.Message, this.Text, buttons, MessageBoxIcon.Error);
            // RESIZE THE CONTROLS ACCORDING TO THE FORM 
            _form_resize._get_initial_size(tblFormTable);

		}

        #endregion

        #region "KEYBOARD EVENT"
        private void KeyBoard_Click(object sender, EventArgs e)
        {
            //CALL KEYBOARD FOR ALL TEXT BOX
            Functions.CallKeyBoard(this, ((System.Windows.Forms.Control)sender));
        }
        #endregion

        #region "BUTTON MOUSE ENTER & LEAVE EVENTS"
        /// <summary>
        /// Swaps in the hand cursor only if none is saved yet, which keeps the original cursor for
        /// MouseLeave.
        /// </summary>
        private void Button_MouseEnter(object sender, System.EventArgs e)
        {
            if (savedCursor == null)
            {
                savedCursor = this.Cursor;
                this.Cursor = Cursors.Hand;
            }

        }
        /// <summary>
        /// Restores the saved cursor and clears it so the next MouseEnter can capture again.
        /// </summary>
        private void Button_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = savedCursor;
            savedCursor = null;
        }

        #endregion

        #region "FORM SIZE CHANGED"
        private void UserGroup_SizeChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region "SAVE BUTTONS CLICK"
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            // TO CONTROL SAVE OPERATION

            string MyAudit = string.Empty;

            // Both fields are required after trimming, so input that is only spaces is rejected.
            if (txtGroupName.Text.Trim() == string.Empty)
            {

                MessageBox.Show("PLEASE ENTER GROUP NAME.", this.Text, buttons, MessageBoxIcon.Warning);
                txtGroupName.Focus();
            }
            else if (txtComments.Text.Trim() == string.Empty)
            {

                MessageBox.Show("PLEASE ENTER COMMENTS.", this.Text, buttons, MessageBoxIcon.Warning);
                txtComments.Focus();
            }
            else
            {
                Functions.DisplayPleaseWaitControl(frmWait, true);
                Functions.Delay(1);
                try
                {
                    // Under license "NL" the name gets a single "_Demo" suffix; for example
                    // "Operators" becomes "Operators_Demo". The text box is updated, so later
                    // reads of it use the suffixed name.
                    if (clsDeclaration.ApplicationLicense == "NL" && !txtGroupName.Text.EndsWith("_Demo"))
                        txtGroupName.Text = txtGroupName.Text + "_Demo";
                    DirectoryEntry grpEntry = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer");
                    GroupName = txtGroupName.Text;
                    // In edit mode the lookup uses the stored name, so a rename works: row "Ops"
                    // with the text box set to "Operators" finds "Ops".
                    if (Display_DR != null && Display_DR["GroupName"] != null) GroupName = Display_DR["GroupName"].ToString();


                    DirectoryEntry newGrp;
                    if (grpEntry != null)
                    {
                        try
                        {
                            // A failed lookup is caught and treated as "not found", which leads to
                            // creating the group.
                            newGrp = grpEntry.Children.Find(GroupName, "Group");
                        }
                        catch
                        {
                            newGrp = null;
                        }

                        if (newGrp == null)
                        {

                            // Creates the group under the trimmed name with a fixed description.
                            // CommitChanges writes it to the machine.
                            newGrp = grpEntry.Children.Add(txtGroupName.Text.Trim(), "group");
                            newGrp.Invoke("Put", new object[] { "Description", "SCADA GROUP" });
                            newGrp.CommitChanges();

                            // The audit call returns a string; when it is non-empty, it is shown
                            // in place of the success message.
                            MyAudit = objAuditTrial.UserAuditTrial_Create(this.Text, txtGroupName.Text.Trim(), "Group Name Add", string.Empty, txtGroupName.Text.Trim(), txtComments.Text.Trim());
                        }
                        else
                        {
                            // Renames the existing group to the trimmed text. The audit records
                            // the old name from the row, and the row is then updated so the next
                            // save finds the group by its new name.
                            newGrp.Rename(txtGroupName.Text.Trim());
                            newGrp.CommitChanges();

                            MyAudit = objAuditTrial.UserAuditTrial_Create(this.Text, txtGroupName.Text.Trim(), "Group Name Update", Display_DR != null ? Display_DR["GroupName"].ToString() : string.Empty, txtGroupName.Text.Trim(), txtComments.Text.Trim());
                            if (Display_DR != null) Display_DR["GroupName"] = txtGroupName.Text.Trim();
                        }
                        Functions.DisplayPleaseWaitControl(frmWait, false);
                        if (MyAudit != string.Empty)
                            MessageBox.Show(MyAudit, this.Text, buttons, MessageBoxIcon.Hand);
                        else if (Display_DR != null)
                            MessageBox.Show("RECORD UPDATED SUCESSFULLY", this.Text, buttons, MessageBoxIcon.Information);
                        else
                        {
                            MessageBox.Show("RECORD ADDED SUCESSFULLY", this.Text, buttons, MessageBoxIcon.Information);
                            // Only after an add is the form reset; after an update the row stays
                            // loaded for further edits.
                            cmdRefresh_Click(null, null);
                        }
                        newGrp.Dispose();
                        grpEntry.Dispose();
                    }
                    else
                        MessageBox.Show("UNABLE TO FIND DIRECTORYENTRY", this.Text, buttons, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    // Any directory or audit exception hides the overlay first, so the form is not
                    // left covered.
                    Functions.DisplayPleaseWaitControl(frmWait, false);
                    MessageBox.Show(ex.Message, this.Text, buttons, MessageBoxIcon.Error);
                }
            }

        }
        #endregion
       
        #region "ADD BUTTON CLICK"
        /// <summary>
        /// Same as Refresh: discards the loaded row and returns to add mode.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            cmdRefresh_Click(null, null);
        }
        #endregion

        #region "REFRESH BUTTON CLICK"
        /// <summary>
        /// Clearing Display_DR makes the next Save create a new group instead of renaming one.
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            txtGroupName.Text = string.Empty;
            txtComments.Text = string.Empty;
            cmdAdd.Enabled = false;

            Display_DR = null;
            txtGroupName.Focus();
        }
        #endregion
        
        #region "FIND BUTTON CLICK"
        /// <summary>
        /// Opens the search dialog modally, passing the form's Tag as ParameterCode and this form
        /// as MasterForm. DisplayRecord is the public method for loading a row into this form.
        /// </summary>
        private void cmdFind_Click(object sender, EventArgs e)
        {
            SearchRecord objSearchRecord = new SearchRecord();

            objSearchRecord.Text = "SEARCH " + this.Text;
            objSearchRecord.ParameterCode = this.Tag.ToString();
            objSearchRecord.MasterForm = this;
            objSearchRecord.ShowDialog();
            objSearchRecord.Dispose();
        }
        #endregion

        #region "DELETE BUTTON CLICK"
        private void cmdDelete_Click(object sender, EventArgs e)
        {

            // Confirmation comes first. Comments are required even for a delete because they go
            // into the audit record.
            if (MessageBox.Show("ARE YOU SURE YOU WANT TO DELETE RECORD", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            if (txtComments.Text.Trim() == string.Empty)
            {

                MessageBox.Show("PLEASE ENTER COMMENTS.", this.Text, buttons, MessageBoxIcon.Warning);
                txtComments.Focus();
                return;
            }
            Functions.DisplayPleaseWaitControl(frmWait, true);
            Functions.Delay(1);
            try
            {
                GroupName = txtGroupName.Text.Trim();
                // As in Save, a loaded row's stored name takes precedence over the text box.
                if (Display_DR != null)
                    GroupName = Display_DR["GroupName"].ToString();

                DirectoryEntry newGrp;

                DirectoryEntry grpEntry = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer");
                if (grpEntry != null)
                {
                    try
                    {
                        newGrp = grpEntry.Children.Find(GroupName, "Group");
                    }
                    catch
                    {
                        newGrp = null;
                    }
                    if (newGrp != null)
                    {
                        // Removes the group from the machine and then audits the deletion under
                        // the name that was looked up.
                        grpEntry.Children.Remove(newGrp);
                        newGrp.Dispose();

                        string MyAudit = objAuditTrial.UserAuditTrial_Create(this.Text, GroupName, "Group Name Delete", string.Empty, string.Empty, txtComments.Text.Trim());
                        Functions.DisplayPleaseWaitControl(frmWait, false);
                        if (MyAudit != string.Empty)
                            MessageBox.Show(MyAudit, this.Text, buttons, MessageBoxIcon.Hand);
                        else
                        {
                            MessageBox.Show("RECORD DELETED SUCCESSFULLY", this.Text, buttons, MessageBoxIcon.Information);
                            cmdRefresh_Click(null, null);
                        }
                    }
                    else
                    {
                        // A missing group hides the overlay and reports the error; the form keeps
                        // its current contents.
                        Functions.DisplayPleaseWaitControl(frmWait, false);
                        MessageBox.Show("UNABLE TO FIND SELECTED GROUP", this.Text, buttons, MessageBoxIcon.Error);
                    }
                    grpEntry.Dispose();

                }

            }
            catch (Exception ex)
            {
                Functions.DisplayPleaseWaitControl(frmWait, false);
                MessageBox.Show(ex.Message, this.Text, buttons, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region "DISPLAY RECORD METHOD"
        /// <summary>
        /// Loads only the group name; the comments box keeps whatever it held. The row must have a
        /// GroupName column. Enabling Add gives a way back to new-entry mode.
        /// </summary>
        public void DisplayRecord(DataRow MyDisplayDataRow)
        {
            Display_DR = MyDisplayDataRow;

            txtGroupName.Text = MyDisplayDataRow["GroupName"].ToString();
            cmdAdd.Enabled = true;
        }
        #endregion
      
        #region "TIMER TICK"
        //TIMER TICK IS USED TO CREATE A DELAY
        private void tmrLoad_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first, so the resize runs once. It starts enabled with a
            // 1000 ms interval, so this runs about a second after the form is built.
            tmrLoad.Enabled = false;

            if (_form_resize != null)
                _form_resize._resize(tblFormTable);       
        }
        #endregion

        #endregion

        #region "DESIGNER"

        /// <summary>
        /// Layout is a two-by-two table split 20/80 in both rows and columns. The group name box
        /// allows 25 characters and the comments box 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGroup));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.tblFormTable = new System.Windows.Forms.TableLayoutPanel();
            this.lblComments = new System.Windows.Forms.Label();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.RichTextBox();
            this.txtComments = new System.Windows.Forms.RichTextBox();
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
            this.pnlMain.Controls.Add(this.pnlSearch);
            this.pnlMain.Controls.Add(this.tblFormTable);
            this.pnlMain.Controls.Add(this.toolStrip);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(800, 450);
            this.pnlMain.TabIndex = 1;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Location = new System.Drawing.Point(470, 300);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(162, 114);
            this.pnlSearch.TabIndex = 100;
            // 
            // tblFormTable
            // 
            this.tblFormTable.ColumnCount = 2;
            this.tblFormTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblFormTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tblFormTable.Controls.Add(this.lblComments, 0, 1);
            this.tblFormTable.Controls.Add(this.lblGroupName, 0, 0);
            this.tblFormTable.Controls.Add(this.txtGroupName, 1, 0);
            this.tblFormTable.Controls.Add(this.txtComments, 1, 1);
            this.tblFormTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFormTable.Location = new System.Drawing.Point(0, 36);
            this.tblFormTable.Margin = new System.Windows.Forms.Padding(5, 10, 3, 3);
            this.tblFormTable.Name = "tblFormTable";
            this.tblFormTable.RowCount = 2;
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblFormTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tblFormTable.Size = new System.Drawing.Size(800, 414);
            this.tblFormTable.TabIndex = 3;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComments.Location = new System.Drawing.Point(4, 92);
            this.lblComments.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(152, 322);
            this.lblComments.TabIndex = 99;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupName.Location = new System.Drawing.Point(4, 5);
            this.lblGroupName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 0);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(152, 77);
            this.lblGroupName.TabIndex = 97;
            this.lblGroupName.Text = "Group Name";
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtGroupName
            // 
            this.txtGroupName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGroupName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtGroupName.Location = new System.Drawing.Point(170, 5);
            this.txtGroupName.Margin = new System.Windows.Forms.Padding(10, 5, 4, 4);
            this.txtGroupName.MaxLength = 25;
            this.txtGroupName.Multiline = false;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(626, 29);
            this.txtGroupName.TabIndex = 0;
            this.txtGroupName.Text = "";
            // 
            // txtComments
            // 
            this.txtComments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtComments.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtComments.Location = new System.Drawing.Point(170, 92);
            this.txtComments.Margin = new System.Windows.Forms.Padding(10, 10, 4, 4);
            this.txtComments.MaxLength = 255;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(626, 75);
            this.txtComments.TabIndex = 1;
            this.txtComments.Text = "";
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
            this.tmrLoad.Interval = 1000;
            this.tmrLoad.Tick += new System.EventHandler(this.tmrLoad_Tick);
            // 
            // UserGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "USER GROUP";
            this.Load += new System.EventHandler(this.UserGroup_Load);
            this.SizeChanged += new System.EventHandler(this.UserGroup_SizeChanged);
            this.pnlMain.ResumeLayout(false);
            this.tblFormTable.ResumeLayout(false);
            this.tblFormTable.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region FORM RESIZE HANDLING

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
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Records the table's initial size in Load and rescales it on the first timer tick.
        /// </summary>
        private clsResize _form_resize;
        private TableLayoutPanel tblFormTable;
        internal Label lblGroupName;
        internal RichTextBox txtGroupName;
        internal Label lblComments;
        internal RichTextBox txtComments;
        private Panel pnlSearch;
        private Timer tmrLoad;

        #endregion

    }
}
