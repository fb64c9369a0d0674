/*
 * Creates, edits and deletes local Windows accounts on this machine and writes an audit entry for
 * each change. It uses the WinNT directory provider and, where the code needs it,
 * AccountManagement principals. Load resets the form to add mode, and the timer's first tick fills
 * the group list. Find opens a search dialog that is given this form; DisplayRecord then stores
 * the chosen row in Display_DR, and that stored row switches Save from creating an account to
 * updating it. Each account check box keeps the value loaded with the record in its Tag, and Save
 * compares against it to find what changed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Windows.Forms;

namespace User_Management_3_0
{
    public partial class Users : Form
    {
        /// <summary>
        /// Writes the audit entries. Each call returns an empty string on success or error text,
        /// and the callers treat any non-empty result as a failure.
        /// </summary>
        private UserAuditTrial objAuditTrial = new UserAuditTrial();        
        /// <summary>
        /// The field has the same name as its type, so calls written as Functions.X inside this
        /// class go to this instance; the UserFlags enum is still reached through the type.
        /// </summary>
        private Functions Functions = new Functions();
        /// <summary>
        /// Receives the out error from the Functions and clsSQLite calls. It is shared by every
        /// method and is not reset between calls.
        /// </summary>
        private Exception exception = null;
        /// <summary>
        /// Reads the User_Setting table that supplies the default check box values in
        /// cmdRefresh_Click.
        /// </summary>
        private clsSQLite clsSQLite = new clsSQLite();
        /// <summary>
        /// Holds the form cursor while the mouse is over a toolbar button; null means no hover is
        /// in progress.
        /// </summary>
        private Cursor savedCursor;
        /// <summary>
        /// Default buttons for the form's message boxes.
        /// </summary>
        private MessageBoxButtons buttons = MessageBoxButtons.OK;
        /// <summary>
        /// Null in add mode. It holds the row shown by DisplayRecord in edit mode, and Save updates
        /// its GroupName, UserName and LoginName after auditing each change.
        /// </summary>
        private DataRow Display_DR;
        /// <summary>
        /// The account name that Save and Delete look up. In edit mode it is the stored login name,
        /// not the text box.
        /// </summary>
        private String UserLoginName;
        /// <summary>
        /// True while adding, when a password is required. It is set false once Find shows a
        /// record, so an existing password can be kept, and true again by cmdRefresh_Click.
        /// </summary>
        private Boolean blnPassword = true;
        /// <summary>
        /// Wait control created in Users_Load. Save, Delete and the load timer pass it to
        /// DisplayPleaseWaitControl, with true before slow work and false before messages.
        /// </summary>
        UserControl frmWait;
        /// <summary>
        /// Created in the constructor. The timer tick uses it to rescale tblFormTable from the size
        /// recorded in Users_Load.
        /// </summary>
        private clsResize _form_resize;
        /// <summary>
        /// Public, and cleared by cmdRefresh_Click.
        /// </summary>
        public String PasswordValue = String.Empty;
        private int richTextlent = 1;
        private readonly TouchKeyboardProvider touchKeyboardProvider = new TouchKeyboardProvider();

        /// <summary>
        /// Builds the designer controls, then attaches the Load and Resize handlers and, when the
        /// keyboard setting is on, the text box click handlers.
        /// </summary>
        public Users()
        {
            InitializeComponent();

            // Constructed only after InitializeComponent, so the form passed to it already holds
            // its controls.
            _form_resize = new clsResize(this);

            this.Load += new System.EventHandler(this.Users_Load);
            this.Resize += new System.EventHandler(this.Users_Resize);

            // Only when KeyBoardDisplay is 1 does clicking one of the four text fields call
            // CallKeyBoard for that field.
            if (clsDeclaration.KeyBoardDisplay == 1)
            {
                txtUserName.Click += new System.EventHandler(this.KeyBoard_Click);
                txtLoginName.Click += new System.EventHandler(this.KeyBoard_Click);
                txtPassword.Click += new System.EventHandler(this.KeyBoard_Click);
                txtComments.Click += new System.EventHandler(this.KeyBoard_Click);
            }
        }

        /// <summary>
        /// Sizes the form, resets it to add mode, attaches the toolbar hover handlers, creates the
        /// wait control and applies toolbar access.
        /// </summary>
        private void Users_Load(object sender, EventArgs e)
        {
            // Needs a parent control, since a null Parent throws here. For example, a 1000 by 700
            // parent gives a 975 by 675 form.
            this.Width = this.Parent.Width - 25;
            this.Height = this.Parent.Height - 25;
            // Records the table's starting size, which the tick handler's _resize call later works
            // from.
            _form_resize._get_initial_size(tblFormTable);

            // Clears the fields, sets add mode and loads the defaults from User_Setting before the
            // form is used.
            cmdRefresh_Click(null, null);

            // Every toolbar button shares the same two hover handlers, which swap the form cursor
            // to a hand.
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

            frmWait = Functions.AddPleaseWaitControl(this);

            // The form's Tag must be set before Load, because ToString on a null Tag throws.
            // cmdFind_Click uses the same Tag as the search parameter code.
            Functions.SetFormToolBarAccess(toolStrip, this.Tag.ToString(), out exception);
            if (exception != null) MessageBox.Show(exception.Message, this.Text, buttons, MessageBoxIcon.Error);
        }

        private void Users_Resize(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Wired in the constructor to each of the four text fields when the keyboard setting is 1.
        /// </summary>
        private void KeyBoard_Click(object sender, EventArgs e)
        {
            Functions.CallKeyBoard(this, (Control)sender);
        }

        private void KeyBoard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.W) == Keys.W) MessageBox.Show("KeyPress " + Keys.LWin);
        }

        /// <summary>
        /// The null check keeps the first saved cursor if enter fires twice without a leave, so the
        /// hand cursor is never saved as the one to restore.
        /// </summary>
        private void Button_MouseEnter(object sender, EventArgs e)
        {
            if (savedCursor == null)
            {
                savedCursor = this.Cursor;
                this.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Restores the saved cursor and clears it, so the next enter saves the current one again.
        /// </summary>
        private void Button_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = savedCursor;
            savedCursor = null;
        }

        private void User_SizeChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Validates the fields in a fixed order and stops at the first that is empty. It then
        /// creates the account when none is found, or updates it and audits each changed value when
        /// a record is shown.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Records the stage reached while creating the account, and later holds the result of
            // each group or audit call.
            String strError = String.Empty;
            // Set by every change applied in edit mode. Only when it is true are CommitChanges and
            // the audit entries run.
            Boolean blnEdit = false;

            // Fields are checked in this order: group, user name, login name, then password and
            // comments. Focus moves to the first one that is empty.
            if (cmbGroupName.Text.Trim() == String.Empty)
            {
                MessageBox.Show("PLEASE ENTER GROUP NAME.", this.Text, buttons, MessageBoxIcon.Exclamation);
                cmbGroupName.Focus();
            }
            else if (txtUserName.Text.Trim() == String.Empty)
            {
                MessageBox.Show("PLEASE ENTER USER NAME.", this.Text, buttons, MessageBoxIcon.Exclamation);
                txtUserName.Focus();
            }
            else if (txtLoginName.Text.Trim() == String.Empty)
            {
                MessageBox.Show("PLEASE ENTER LOGIN NAME.", this.Text, buttons, MessageBoxIcon.Exclamation);
                txtLoginName.Focus();
            }
            else 
            {
                // An empty password only matters while blnPassword is true. With a record shown,
                // answering Yes continues and keeps the current password; in add mode an empty
                // password always stops the save.
                if (txtPassword.Text.Trim() == String.Empty && blnPassword)
                {
                    if (Display_DR != null)
                    {
                        if (MessageBox.Show("ARE YOU SURE YOU WANT DO NOT WANT TO UPDATE LOGIN PASSWORD", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            MessageBox.Show("PLEASE ENTER PASSWORD.", this.Text, buttons, MessageBoxIcon.Exclamation);
                            txtPassword.Focus();
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("PLEASE ENTER PASSWORD.", this.Text, buttons, MessageBoxIcon.Exclamation);
                        txtPassword.Focus();
                        return;
                    }
                }

                // Comments are required for every save, because the audit entries store this text.
                if (txtComments.Text.Trim() == String.Empty)
                {
                    MessageBox.Show("PLEASE ENTER COMMENTS.", this.Text, buttons, MessageBoxIcon.Exclamation);
                    txtComments.Focus();
                }
                else
                {
                    // The short delay after showing the wait control lets it appear before the
                    // directory calls run.
                    Functions.DisplayPleaseWaitControl(frmWait, true);
                    Functions.Delay(1);
                    try
                    {
                        // Without a license code, a login name not already ending in the
                        // case-sensitive "_Demo" gets that suffix, for example "op1" becomes
                        // "op1_Demo". The suffix is written back to the box, so a second save does
                        // not add it again.
                        if (clsDeclaration.ApplicationLicense == "NL" && txtLoginName.Text.EndsWith("_Demo") == false)
                        {
                            MessageBox.Show("APPLICATION IS WORKING UNDER DEMO VERSION HENCE LOGIN NAME WILL ADD AS " + txtLoginName.Text + "_demo", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtLoginName.Text = txtLoginName.Text + "_Demo";
                        }
                        // Binds to the local computer through the WinNT provider. Its Children
                        // collection holds the machine's users and groups.
                        DirectoryEntry entry = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer");

                        // In edit mode the stored login name replaces the typed one, so an account
                        // renamed in the box is still found under its current name.
                        UserLoginName = txtLoginName.Text.Trim();
                        if (Display_DR != null)
                        {
                            if (Display_DR["LoginName"] != null) UserLoginName = Display_DR["LoginName"].ToString();
                        }

                        if (entry != null)
                        {
                            DirectoryEntry newUser;
                            try
                            {
                                // Find throws when no such account exists, so the catch turns a
                                // missing account into null. A null result picks the create path,
                                // whether or not a record is shown.
                                newUser = entry.Children.Find(UserLoginName, "User");
                                // In add mode an existing account with this name stops the save,
                                // so the account is not overwritten.
                                if (newUser != null && Display_DR == null)
                                {
                                    Functions.DisplayPleaseWaitControl(frmWait, false);
                                    MessageBox.Show("LOGIN NAME ALREADY EXSIST.", this.Text, buttons, MessageBoxIcon.Exclamation);
                                    txtLoginName.Focus();
                                    return;
                                }
                            }
                            catch { newUser = null; }

                            if (newUser == null)
                            {
                                DirectoryEntry GroupName;

                                // Steps run in this order: create, full name, description, expiry
                                // flag, password, flags, then one commit. strError names the stage
                                // for the error caption.
                                try
                                {
                                    strError = "Adding User";
                                    newUser = entry.Children.Add(UserLoginName, "User");
                                    newUser.Properties["FullName"].Add(txtUserName.Text.Trim());
                                    newUser.Invoke("Put", new object[] { "Description", "SCADA USER" });
                                    // PasswordExpired is 1 when the next-logon box is checked and
                                    // 0 otherwise.
                                    newUser.Properties["PasswordExpired"].Add(chkNextLogon.Checked ? 1 : 0);
                                    newUser.Invoke("SetPassword", new object[] { txtPassword.Text.Trim() });

                                    strError = "Adding Userflags";
                                    // Each mix of the never-expires, cannot-change and disabled
                                    // boxes adds one Userflags value. When none are checked, no
                                    // value is added. The locked box plays no part when an account
                                    // is created.
                                    if (chkPasswordNeverExpires.Checked && chkPasswordChange.Checked && chkAccountDisabled.Checked)
                                        newUser.Properties["Userflags"].Add(65602);
                                    else if (chkPasswordNeverExpires.Checked && chkPasswordChange.Checked && chkAccountDisabled.Checked == false)
                                        newUser.Properties["Userflags"].Add(65600);
                                    else if (chkPasswordNeverExpires.Checked && chkPasswordChange.Checked == false && chkAccountDisabled.Checked)
                                        newUser.Properties["Userflags"].Add(65538);
                                    else if (chkPasswordNeverExpires.Checked && chkPasswordChange.Checked == false && chkAccountDisabled.Checked == false)
                                        newUser.Properties["Userflags"].Add((int)Functions.UserFlags.PasswordDoesNotExpire);
                                    else if (chkPasswordNeverExpires.Checked == false && chkPasswordChange.Checked && chkAccountDisabled.Checked)
                                        newUser.Properties["Userflags"].Add(66);
                                    else if (chkPasswordNeverExpires.Checked == false && chkPasswordChange.Checked && chkAccountDisabled.Checked == false)
                                        newUser.Properties["Userflags"].Add((int)Functions.UserFlags.PasswordCannotChange);
                                    else if (chkPasswordNeverExpires.Checked == false && chkPasswordChange.Checked == false && chkAccountDisabled.Checked)
                                        newUser.Properties["Userflags"].Add((int)Functions.UserFlags.AccountDisabled);

                                    // Nothing is written until this commit, so a failure at an
                                    // earlier stage creates no account.
                                    strError = "Commiting User";
                                    newUser.CommitChanges();
                                }
                                catch (Exception ex)
                                {
                                    Functions.DisplayPleaseWaitControl(frmWait, false);
                                    MessageBox.Show(ex.Message, this.Text + ":- Adding User (" + strError + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                // Runs after the commit because the group Add takes the new
                                // account's Path. Returning from this block leaves the committed
                                // account in place.
                                try
                                {
                                    // Looks up the group by the combo's displayed text.
                                    GroupName = entry.Children.Find(cmbGroupName.Text, "Group");
                                    if (GroupName != null) GroupName.Invoke("Add", new object[] { newUser.Path });
                                    else
                                    {
                                        Functions.DisplayPleaseWaitControl(frmWait, false);
                                        MessageBox.Show("UNABLE TO FIND SELECTED GROUP.", this.Text + ":- Mapping Group", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Functions.DisplayPleaseWaitControl(frmWait, false);
                                    MessageBox.Show(ex.Message, this.Text + ":- Mapping Group", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                // The audit action includes the group name only when the selected
                                // destination equals that one enum value's text.
                                if (clsDeclaration.Destination.WinCC_7_5_SP_2_AUSP1_StateText.ToString() == clsDeclaration.Destination_Selected)
                                    strError = objAuditTrial.UserAuditTrial_Create(this.Text, txtLoginName.Text.Trim(), "User Add, Group Name:- " + cmbGroupName.Text.Trim(), String.Empty, txtLoginName.Text.Trim(), txtComments.Text.Trim());
                                else
                                    strError = objAuditTrial.UserAuditTrial_Create(this.Text, txtLoginName.Text.Trim(), "User Add", String.Empty, txtLoginName.Text.Trim(), txtComments.Text.Trim());

                                Functions.DisplayPleaseWaitControl(frmWait, false);

                                // After a successful audit, the refresh returns the form to add
                                // mode with cleared fields.
                                if (strError != String.Empty) MessageBox.Show(strError, this.Text, buttons, MessageBoxIcon.Error);
                                else
                                {
                                    MessageBox.Show("RECORD ADDED SUCESSFULLY", this.Text, buttons, MessageBoxIcon.Information);
                                    cmdRefresh_Click(null, null);
                                }

                            }
                            else
                            {
                                // The old group is removed before the new one is added, so a
                                // failed removal stops the save before any second membership is
                                // made. Both calls use the current account name, as the rename
                                // happens later.
                                if (cmbGroupName.Text != Display_DR["GroupName"].ToString())
                                {
                                    strError = RemoveUserFromGroup(UserLoginName, Display_DR["GroupName"].ToString());
                                    if (strError != String.Empty)
                                    {
                                        Functions.DisplayPleaseWaitControl(frmWait, false);
                                        MessageBox.Show(strError, this.Text + ":- Remove User Group", buttons, MessageBoxIcon.Error);
                                        return;
                                    }

                                    strError = AddUserToGroup(UserLoginName, cmbGroupName.Text);
                                    if (strError != String.Empty)
                                    {
                                        Functions.DisplayPleaseWaitControl(frmWait, false);
                                        MessageBox.Show(strError, this.Text + ":- Adding User Group", buttons, MessageBoxIcon.Error);
                                        return;
                                    }

                                    blnEdit = true;
                                }

                                // Rename uses the typed name while UserLoginName keeps the old
                                // one. This is why the group calls above run before it.
                                if (txtLoginName.Text.Trim() != Display_DR["LoginName"].ToString())
                                {
                                    newUser.Rename(txtLoginName.Text.Trim());
                                    blnEdit = true;
                                }
                                if (txtUserName.Text.Trim() != Display_DR["UserName"].ToString())
                                {
                                    newUser.Properties["FullName"].Value = txtUserName.Text.Trim();
                                    blnEdit = true;
                                }

                                // The description is written on every update but does not set
                                // blnEdit, so on its own it never causes a commit.
                                newUser.Invoke("Put", new object[] { "Description", "SCADA USER" });

                                // A blank password leaves the current one unchanged. Only a typed
                                // value is set and audited.
                                if (txtPassword.Text.Trim() != String.Empty)
                                {
                                    newUser.Invoke("SetPassword", new object[] { txtPassword.Text.Trim() });
                                    blnEdit = true;
                                }
                                // Tag holds the value loaded with the record as a Boolean.
                                // cmdRefresh_Click and DisplayRecord always set it, and the cast
                                // throws if it holds anything else. Each box sets or clears only
                                // its own Userflags bit.
                                if (chkAccountDisabled.Checked != (Boolean)chkAccountDisabled.Tag)
                                {
                                    // The current Userflags value is read and cast to int before
                                    // the bit is changed, so a non-int value throws and is caught
                                    // by the outer catch.
                                    if (chkAccountDisabled.Checked) newUser.Properties["Userflags"].Value = (int)newUser.Properties["Userflags"].Value | (int)Functions.UserFlags.AccountDisabled;
                                    else newUser.Properties["Userflags"].Value = (int)newUser.Properties["Userflags"].Value & ~(int)Functions.UserFlags.AccountDisabled;
                                    blnEdit = true;
                                }
                                if (chkPasswordChange.Checked != (Boolean)chkPasswordChange.Tag)
                                {
                                    if (chkPasswordChange.Checked) newUser.Properties["Userflags"].Value = (int)newUser.Properties["Userflags"].Value | (int)Functions.UserFlags.PasswordCannotChange;
                                    else newUser.Properties["Userflags"].Value = (int)newUser.Properties["Userflags"].Value & ~(int)Functions.UserFlags.PasswordCannotChange;
                                    blnEdit = true;
                                }
                                if (chkPasswordNeverExpires.Checked != (Boolean)chkPasswordNeverExpires.Tag)
                                {
                                    if (chkPasswordNeverExpires.Checked) newUser.Properties["Userflags"].Value = (int)newUser.Properties["Userflags"].Value | (int)Functions.UserFlags.PasswordDoesNotExpire;
                                    else newUser.Properties["Userflags"].Value = (int)newUser.Properties["Userflags"].Value & ~(int)Functions.UserFlags.PasswordDoesNotExpire;
                                    blnEdit = true;
                                }
                                // Only clearing the box does anything, by unlocking the account.
                                // DisplayRecord enables the box only for an account that is locked
                                // out, so a shown record can only be unlocked here.
                                if (chkAccountLocked.Checked != (Boolean)chkAccountLocked.Tag)
                                {                                   
                                    if (chkAccountLocked.Checked == false)
                                    {
                                        // The unlock goes through AccountManagement on the local
                                        // machine rather than through the DirectoryEntry.
                                        PrincipalContext oPrincipalContext = new PrincipalContext(ContextType.Machine);
                                        UserPrincipal UserINFO = new UserPrincipal(oPrincipalContext);
                                        // The lookup uses the name the account has now, as a
                                        // rename above has already taken effect.
                                        UserINFO.SamAccountName = newUser.Name;

                                        PrincipalSearcher searcher = new PrincipalSearcher(UserINFO);
                                        UserINFO = searcher.FindOne() as UserPrincipal;
                                        if (UserINFO != null)
                                        {
                                            UserINFO.UnlockAccount();
                                            blnEdit = true;
                                        }

                                        if (UserINFO != null) UserINFO.Dispose();
                                        if (oPrincipalContext != null) oPrincipalContext.Dispose();
                                    }
                                }

                                // One commit applies the rename-free DirectoryEntry changes: full
                                // name, description, password and flags. The group changes and the
                                // unlock were already made through AccountManagement.
                                if (blnEdit)
                                {
                                    newUser.CommitChanges();

                                    // Each audit compares against the loaded values and then
                                    // updates Display_DR or the Tag, so saving again with the same
                                    // values finds no change. An audit failure returns at once,
                                    // leaving later audits unwritten and their stored values
                                    // unchanged.
                                    if (cmbGroupName.Text.Trim() != Display_DR["GroupName"].ToString())
                                    {
                                        strError = objAuditTrial.UserAuditTrial_Create (this.Text, txtLoginName.Text.Trim(), "Group Name", Display_DR != null ? Display_DR["GroupName"].ToString() : string.Empty, cmbGroupName.Text.Trim(), txtComments.Text.Trim());
                                        if (strError != String.Empty)
                                        {
                                            Functions.DisplayPleaseWaitControl(frmWait, false);
                                            MessageBox.Show(strError, this.Text + ":- User Group Audit", buttons, MessageBoxIcon.Error);
                                            return;
                                        }

                                        Display_DR["GroupName"] = cmbGroupName.Text.Trim();                                        
                                    }
                                    if (txtUserName.Text.Trim() != Display_DR["UserName"].ToString())
                                    {
                                        strError = objAuditTrial.UserAuditTrial_Create (this.Text, txtLoginName.Text.Trim(), "User Name", Display_DR != null ? Display_DR["UserName"].ToString() : string.Empty, txtUserName.Text.Trim(), txtComments.Text.Trim());
                                        if (strError != String.Empty)
                                        {
                                            Functions.DisplayPleaseWaitControl(frmWait, false);
                                            MessageBox.Show(strError, this.Text + ":- User Name Audit", buttons, MessageBoxIcon.Error);
                                            return;
                                        }

                                        Display_DR["UserName"] = txtUserName.Text.Trim();
                                    }
                                    if (txtLoginName.Text.Trim() != Display_DR["LoginName"].ToString())
                                    {
                                        strError = objAuditTrial.UserAuditTrial_Create (this.Text, txtLoginName.Text.Trim(), "Login Name", Display_DR != null ? Display_DR["LoginName"].ToString() : string.Empty, txtLoginName.Text.Trim(), txtComments.Text.Trim());
                                        if (strError != String.Empty)
                                        {
                                            Functions.DisplayPleaseWaitControl(frmWait, false);
                                            MessageBox.Show(strError, this.Text+ ":- Login Name Audit", buttons, MessageBoxIcon.Error);
                                            return;
                                        }

                                        Display_DR["LoginName"] = txtLoginName.Text.Trim();
                                    }
                                    // Every non-empty password is audited. The box is not cleared
                                    // here, so the stored values keep no record of it.
                                    if (txtPassword.Text.Trim() != String.Empty)
                                    {
                                        strError = objAuditTrial.UserAuditTrial_Create (this.Text, txtLoginName.Text.Trim(), "Login Password", Display_DR != null ? Display_DR["UserName"].ToString() : string.Empty, txtUserName.Text.Trim(), txtComments.Text.Trim());
                                        if (strError != String.Empty)
                                        {
                                            Functions.DisplayPleaseWaitControl(frmWait, false);
                                            MessageBox.Show(strError, this.Text + ":- Password Audit", buttons, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                    // The Tag is updated only after its audit succeeds, so the
                                    // next save compares against the value just applied.
                                    if (chkAccountDisabled.Checked != (Boolean)chkAccountDisabled.Tag)
                                    {
                                        strError = objAuditTrial.UserAuditTrial_Create(this.Text, txtLoginName.Text.Trim(), "Account Status", (Boolean)chkAccountDisabled.Tag ? "Disabled" : "Enabled", chkAccountDisabled.Checked ? "Disabled" : "Enabled", txtComments.Text.Trim());
                                        if (strError != String.Empty)
                                        {
                                            Functions.DisplayPleaseWaitControl(frmWait, false);
                                            MessageBox.Show(strError, this.Text + ":- Account Status Audit", buttons, MessageBoxIcon.Error);
                                            return;
                                        }

                                        chkAccountDisabled.Tag = chkAccountDisabled.Checked;
                                    }
                                    if (chkPasswordChange.Checked != (Boolean)chkPasswordChange.Tag)
                                    {
                                        strError = objAuditTrial.UserAuditTrial_Create(this.Text, txtLoginName.Text.Trim(), "Password Change", (Boolean)chkPasswordChange.Tag ? "Cannot Change" : "Can Change", chkPasswordChange.Checked ? "Cannot Change" : "Can Change", txtComments.Text.Trim());
                                        if (strError != String.Empty)
                                        {
                                            Functions.DisplayPleaseWaitControl(frmWait, false);
                                            MessageBox.Show(strError, this.Text + ":- Password Change Audit", buttons, MessageBoxIcon.Error);
                                            return;
                                        }

                                        chkPasswordChange.Tag = chkPasswordChange.Checked;
                                    }
                                    if (chkPasswordNeverExpires.Checked != (Boolean)chkPasswordNeverExpires.Tag)
                                    {
                                        strError = objAuditTrial.UserAuditTrial_Create(this.Text, txtLoginName.Text.Trim(), "Password Expiry", (Boolean)chkPasswordNeverExpires.Tag ? "Never Expires" : "Expires", chkPasswordNeverExpires.Checked ? "Never Expires" : "Expires", txtComments.Text.Trim());
                                        if (strError != String.Empty)
                                        {
                                            Functions.DisplayPleaseWaitControl(frmWait, false);
                                            MessageBox.Show(strError, this.Text + ":- Password Expiry Audit", buttons, MessageBoxIcon.Error);
                                            return;
                                        }

                                        chkPasswordNeverExpires.Tag = chkPasswordNeverExpires.Checked;
                                    }
                                    if (chkAccountLocked.Checked != (Boolean)chkAccountLocked.Tag)
                                    {
                                        strError = objAuditTrial.UserAuditTrial_Create(this.Text, txtLoginName.Text.Trim(), "Account Lock Status", (Boolean)chkAccountLocked.Tag ? "Locked" : "Unlocked", chkAccountLocked.Checked ? "Locked" : "Unlocked", txtComments.Text.Trim());
                                        if (strError != String.Empty)
                                        {
                                            Functions.DisplayPleaseWaitControl(frmWait, false);
                                            MessageBox.Show(strError, this.Text + ":- Account Lock Audit", buttons, MessageBoxIcon.Error);
                                            return;
                                        }

                                        chkAccountLocked.Tag = chkAccountLocked.Checked;
                                    }

                                    // Reached only when every audit returned empty. The form stays
                                    // on the shown record.
                                    Functions.DisplayPleaseWaitControl(frmWait, false);
                                    MessageBox.Show("RECORD UPDATED SUCESSFULLY", this.Text, buttons, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    // Reached when blnEdit is still false. The directory entry is
                                    // left uncommitted and no audit is written.
                                    Functions.DisplayPleaseWaitControl(frmWait, false);
                                    MessageBox.Show("THERE IS NO CHANGE IN VALUE, PLEASE CHANGE VALUE BEFOR UPDATE", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        else MessageBox.Show("UNABLE TO FIND DIRECTORYENTRY", this.Text, buttons, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        // Catches errors outside the inner try blocks, such as Rename,
                        // CommitChanges, the unlock or a failed Tag cast, and hides the wait
                        // control first.
                        Functions.DisplayPleaseWaitControl(frmWait, false);
                        MessageBox.Show(ex.Message, this.Text, buttons, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the form to add mode. The button is enabled only after DisplayRecord finds the
        /// account, and each refresh disables it again.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            cmdRefresh_Click(null, null);
            DefaultControls(1);
            blnPassword = true;
        }

        /// <summary>
        /// Returns the form to add mode. It clears every field, drops Display_DR, sets every check
        /// box Tag to false, and then applies the defaults from User_Setting.
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            // Selects the first entry in the group list, whatever the list holds at the time.
            cmbGroupName.SelectedIndex = 0;
            txtUserName.Text = String.Empty;
            txtLoginName.Text = String.Empty;
            txtPassword.Text = String.Empty;
            PasswordValue = String.Empty;
            txtComments.Text = String.Empty;
            cmdAdd.Enabled = false;
            // With Display_DR null, Save and Delete use the typed login name and Save takes the
            // create path.
            Display_DR = null;

            //Account is disabled
            chkAccountDisabled.Checked = false;
            chkAccountDisabled.Enabled = true;
            chkAccountDisabled.Tag = false;

            //Account is locked
            chkAccountLocked.Checked = false;
            chkAccountLocked.Enabled = true;
            chkAccountLocked.Tag = false;

            chkPasswordChange.Tag = false;
            chkPasswordNeverExpires.Tag = false;

            //User must change password on next logon
            chkNextLogon.Checked = false;
            chkNextLogon.Enabled = true;

            //User cannot change password
            chkPasswordChange.Checked = false;
            chkPasswordChange.Enabled = true;

            //Password Never Expires
            chkPasswordNeverExpires.Checked = false;
            chkPasswordNeverExpires.Enabled = true;

            // Add mode shows the password rows again and requires a password.
            DefaultControls(1);
            blnPassword = true;

            // by default
            chkAccountLocked.Enabled = false;

            // A failed read or an empty table leaves the cleared, enabled defaults set above.
            try
            {
                // Rows are read in UserSettingId order. Each check box assignment below raises its
                // CheckedChanged handler, which can uncheck or disable the other boxes, so the
                // last matching row wins any conflict.
                DataTable dtbl = clsSQLite.GetSQLiteDataTable("SELECT * FROM User_Setting ORDER BY UserSettingId", null, out exception);
                if (dtbl != null && dtbl.Rows.Count > 0)
                {
                    for (int intRecord = 0; intRecord < dtbl.Rows.Count; intRecord++)
                    {
                        // For CPNL, CP and PNE, the value "0" checks the box and locks it. Any
                        // other value leaves it unchecked and enabled. For example, CP "0" checks
                        // and disables the cannot-change box, and its handler unchecks and
                        // disables the next-logon box.
                        if (dtbl.Rows[intRecord]["ParameterCode"].ToString() == "CPNL")
                        {
                            chkNextLogon.Checked = dtbl.Rows[intRecord]["ParameterValue"].ToString() == "0" ? true : false;
                            chkNextLogon.Enabled = dtbl.Rows[intRecord]["ParameterValue"].ToString() == "0" ? false : true;
                        }

                        if (dtbl.Rows[intRecord]["ParameterCode"].ToString() == "CP")
                        {
                            chkPasswordChange.Checked = dtbl.Rows[intRecord]["ParameterValue"].ToString() == "0" ? true : false;
                            chkPasswordChange.Enabled = dtbl.Rows[intRecord]["ParameterValue"].ToString() == "0" ? false : true;
                        }

                        if (dtbl.Rows[intRecord]["ParameterCode"].ToString() == "PNE")
                        {
                            chkPasswordNeverExpires.Checked = dtbl.Rows[intRecord]["ParameterValue"].ToString() == "0" ? true : false;
                            chkPasswordNeverExpires.Enabled = dtbl.Rows[intRecord]["ParameterValue"].ToString() == "0" ? false : true;
                        }
                    }
                }
                if (dtbl != null) dtbl.Dispose();
            }
            catch { }

            // Group is the first field checked on Save, so focus starts there.
            cmbGroupName.Focus();
        }

        /// <summary>
        /// Opens the modal search dialog and switches to edit mode only if a record was shown while
        /// it was open.
        /// </summary>
        private void cmdFind_Click(object sender, EventArgs e)
        {
            // The dialog is given this form as MasterForm and the form's Tag as its parameter
            // code, so Tag must be set before Find is used.
            SearchRecord frmSearchRecord = new SearchRecord();
            frmSearchRecord.Text = "SEARCH " + this.Text;
            frmSearchRecord.ParameterCode = this.Tag.ToString();
            frmSearchRecord.MasterForm = this;
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frmSearchRecord.ShowDialog();
            frmSearchRecord.Dispose();
            // Once a record is shown, the password and next-logon rows are hidden and the
            // password requirement is switched off; a cancelled search leaves add mode as it was.
            if (Display_DR != null)
            {
                DefaultControls(0);
                blnPassword = false;
            }
        }

        /// <summary>
        /// Deletes the shown account, or the one named in the login box, and then writes an audit
        /// entry.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // Confirmation comes before the comments check, so an empty comment is reported only
            // after Yes.
            if (MessageBox.Show("ARE YOU SURE YOU WANT TO DELETE RECORD", this.Text, MessageBoxButtons.YesNo) == DialogResult.No) return;
            if (txtComments.Text.Trim() == String.Empty)
            {
                MessageBox.Show("PLEASE ENTER COMMENTS.", this.Text, buttons, MessageBoxIcon.Exclamation);
                txtComments.Focus();
            }
            else
            {
                Functions.DisplayPleaseWaitControl(frmWait, true);
                Functions.Delay(1);
                try
                {
                    // A shown record's stored login name takes priority over the text box, so an
                    // unsaved rename in the box is ignored.
                    UserLoginName = txtLoginName.Text.Trim();
                    if (Display_DR != null)
                        UserLoginName = Display_DR["LoginName"].ToString();

                    DirectoryEntry entry = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer");
                    if (entry != null)
                    {
                        DirectoryEntry newUser;
                        try
                        {
                            // Find throws when the account does not exist, and the catch turns
                            // that into the not-found message below.
                            newUser = entry.Children.Find(UserLoginName, "User");
                        }
                        catch
                        {
                            newUser = null;
                        }

                        if (newUser != null)
                        {
                            // The account is removed before the audit entry is written, so an
                            // audit error is shown after the account is already gone.
                            entry.Children.Remove(newUser);
                            string strError = String.Empty;

                            // As in Save, the group name goes into the audit action only for that
                            // one destination value.
                            if (clsDeclaration.Destination.WinCC_7_5_SP_2_AUSP1_StateText.ToString() == clsDeclaration.Destination_Selected)
                                strError = objAuditTrial.UserAuditTrial_Create(this.Text, UserLoginName, "User Delete, Group Name :- " + cmbGroupName.Text.Trim(), String.Empty, UserLoginName, txtComments.Text.Trim());
                            else
                                strError = objAuditTrial.UserAuditTrial_Create(this.Text, UserLoginName, "User Delete", String.Empty, UserLoginName, txtComments.Text.Trim());

                            Functions.DisplayPleaseWaitControl(frmWait, false);
                            if (strError != String.Empty) MessageBox.Show(strError, this.Text, buttons, MessageBoxIcon.Error);
                            else
                            {
                                MessageBox.Show("RECORD DELETED SUCCESSFULLY", this.Text, buttons, MessageBoxIcon.Information);
                                cmdRefresh_Click(null, null);
                            }
                        }
                        else
                        {
                            Functions.DisplayPleaseWaitControl(frmWait, false);
                            MessageBox.Show("UNABLE TO FIND SELECTED USER", this.Text, buttons, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Functions.DisplayPleaseWaitControl(frmWait, false);
                    MessageBox.Show(ex.Message, this.Text, buttons, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Public so the search dialog can pass back the chosen row. It loads the row into the
        /// fields and reads the account state from the machine, and the check box Tags record what
        /// was loaded.
        /// </summary>
        public void DisplayRecord(DataRow MyDisplayDataRow)
        {
            PrincipalContext oPrincipalContext = new PrincipalContext(ContextType.Machine);
            UserPrincipal UserINFO = new UserPrincipal(oPrincipalContext);
            // The principal is found by the login name in the row. FindOne gives null when no
            // account matches.
            UserINFO.SamAccountName = MyDisplayDataRow["LoginName"].ToString();

            PrincipalSearcher searcher = new PrincipalSearcher(UserINFO);
            UserINFO = searcher.FindOne() as UserPrincipal;

            // Stored even when no account was found, so the form is in edit mode regardless of the
            // lookup.
            Display_DR = MyDisplayDataRow;

            // FindStringExact returns -1 when the name is not in the list, and that index clears
            // the selection, so Save then fails the group check.
            cmbGroupName.SelectedIndex = cmbGroupName.FindStringExact(MyDisplayDataRow["GroupName"].ToString());
            txtUserName.Text = MyDisplayDataRow["UserName"].ToString();
            txtLoginName.Text = MyDisplayDataRow["LoginName"].ToString();

            // The row's Status sets the lock box first, and the live lockout state below replaces
            // it whenever the account was found.
            if (MyDisplayDataRow["Status"].ToString() == "Locked")
            {
                chkAccountLocked.Checked = true;
                chkAccountLocked.Tag = true;
            }
            else
            {
                chkAccountLocked.Checked = false;
                chkAccountLocked.Tag = false;
            }

            // Without a matching account, the disabled, cannot-change and never-expires boxes keep
            // the values and Tags left by the last refresh, and Add stays disabled.
            if (UserINFO != null)
            {
                if (UserINFO.Enabled == false)
                {
                    chkAccountDisabled.Checked = true;
                    chkAccountDisabled.Tag = true;
                }
                else
                {
                    chkAccountDisabled.Checked = false;
                    chkAccountDisabled.Tag = false;
                }

                // The lock box is enabled only while the account is locked out, so it can be
                // cleared to unlock but never checked to lock.
                if (UserINFO.IsAccountLockedOut())
                {
                    chkAccountLocked.Checked = true;
                    chkAccountLocked.Tag = true;
                    chkAccountLocked.Enabled = true;
                }
                else
                {
                    chkAccountLocked.Checked = false;
                    chkAccountLocked.Enabled = false;
                    chkAccountLocked.Tag = false;
                }

                // Setting these raises their CheckedChanged handlers, which can uncheck and
                // disable the next-logon box.
                chkPasswordChange.Checked = UserINFO.UserCannotChangePassword;
                chkPasswordNeverExpires.Checked = UserINFO.PasswordNeverExpires;
                chkPasswordChange.Tag = chkPasswordChange.Checked;
                chkPasswordNeverExpires.Tag = chkPasswordNeverExpires.Checked;

                cmdAdd.Enabled = true;
                UserINFO.Dispose();
            }
            // The searcher and context are disposed on both paths. The found principal is disposed
            // only inside the branch above.
            searcher.Dispose();
            oPrincipalContext.Dispose();
        }

        /// <summary>
        /// Runs once: the timer disables itself first, then resizes the table and binds the group
        /// list.
        /// </summary>
        private void tmrLoad_Tick(object sender, EventArgs e)
        {
            tmrLoad.Enabled = false;
            Functions.DisplayPleaseWaitControl(frmWait, true);
            Functions.Delay(1);
            // The design-time cell borders are turned off before the table is rescaled.
            this.tblFormTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;
            if (_form_resize != null) _form_resize._resize(tblFormTable);

            // The group list is replaced by the returned table, and each entry shows its GroupName
            // column.
            DataTable dtblUser = Functions.UserGroupPopulate();
            cmbGroupName.DataSource = dtblUser;
            cmbGroupName.DisplayMember = "GroupName";
            Functions.DisplayPleaseWaitControl(frmWait, false);

        }

        /// <summary>
        /// Removes the account from a local group by its SAM name. It returns an empty string on
        /// success or the exception message.
        /// </summary>
        private string RemoveUserFromGroup(string userId, string groupName)
        {
            try
            {
                using (var context = new PrincipalContext(ContextType.Machine, null))
                {
                    var group = GroupPrincipal.FindByIdentity(context, groupName);
                    // FindByIdentity gives null for an unknown group, and the resulting
                    // NullReferenceException is caught below and returned as its message. Remove
                    // returns false for a non-member, which is ignored.
                    group.Members.Remove(context, IdentityType.SamAccountName, userId);
                    group.Save();
                }
                return string.Empty;
            }
            catch (DirectoryServicesCOMException COMExp)
            {
                return COMExp.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Adds the account to a local group by its SAM name. As with removal, it returns an empty
        /// string or the exception's message.
        /// </summary>
        public string AddUserToGroup(string userId, string groupName)
        {
            try
            {
                using (var context = new PrincipalContext(ContextType.Machine, null))
                {
                    var group = GroupPrincipal.FindByIdentity(context, groupName);
                    group.Members.Add(context, IdentityType.SamAccountName, userId);
                    group.Save();
                }
                return string.Empty;
            }
            catch (DirectoryServicesCOMException COMExp)
            {
                return COMExp.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Called with 0 to collapse the password and next-logon rows for an existing record. Any
        /// other value restores both rows to 8 percent and shows their controls.
        /// </summary>
        private void DefaultControls(int IntShowCount)
        {
            // Row indices come from the controls' positions in the table, not from fixed numbers,
            // so moving them in the designer keeps this working.
            int intPasswordRow = tblFormTable.GetRow(lblPassword);
            int intPasswordChangeRow = tblFormTable.GetRow(chkNextLogon);

            // A percent row at 0 takes no height. The table's other percent rows share the space,
            // since percent sizes are relative to each other.
            if (IntShowCount == 0)
            {
                //Text Box Password
                tblFormTable.RowStyles[intPasswordRow].SizeType = System.Windows.Forms.SizeType.Percent;
                tblFormTable.RowStyles[intPasswordRow].Height = 0f;
                txtPassword.Visible = false;
                tblFormTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;

                //User must change password on next logon
                tblFormTable.RowStyles[intPasswordChangeRow].SizeType = System.Windows.Forms.SizeType.Percent;
                tblFormTable.RowStyles[intPasswordChangeRow].Height = 0f;
                chkNextLogon.Visible = false;
                tblFormTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;
            }
            else
            {
                tblFormTable.RowStyles[intPasswordRow].SizeType = System.Windows.Forms.SizeType.Percent;
                tblFormTable.RowStyles[intPasswordRow].Height = 8f;
                txtPassword.Visible = true;

                tblFormTable.RowStyles[intPasswordChangeRow].SizeType = System.Windows.Forms.SizeType.Percent;
                tblFormTable.RowStyles[intPasswordChangeRow].Height = 8f;
                chkNextLogon.Visible = true;
            }
        }

        private void chkAccountDisabled_Paint(object sender, PaintEventArgs e)
        {   
        }

        /// <summary>
        /// Next-logon excludes both cannot-change and never-expires. Checking it unchecks and
        /// disables those two boxes, and unchecking it enables them again.
        /// </summary>
        private void chkNextLogon_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNextLogon.Checked)
            {
                chkPasswordChange.Checked = false;
                chkPasswordNeverExpires.Checked = false;
                chkPasswordChange.Enabled = false;
                chkPasswordNeverExpires.Enabled = false;
            }
            else
            {
                chkPasswordChange.Enabled = true;
                chkPasswordNeverExpires.Enabled = true;
            }
        }

        /// <summary>
        /// Checking cannot-change unchecks and disables next-logon. Unchecking it enables
        /// next-logon and leaves it unchecked.
        /// </summary>
        private void chkPasswordChange_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPasswordChange.Checked)
            {
                chkNextLogon.Checked = false;
                chkNextLogon.Enabled = false;
            }
            else
            {
                chkNextLogon.Enabled = true;
                chkNextLogon.Checked = false;
            }
        }

        /// <summary>
        /// Handled the same way as cannot-change, so either password rule being checked keeps
        /// next-logon off.
        /// </summary>
        private void chkPasswordNeverExpires_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPasswordNeverExpires.Checked)
            {
                chkNextLogon.Checked = false;
                chkNextLogon.Enabled = false;
            }
            else
            {
                chkNextLogon.Enabled = true;
                chkNextLogon.Checked = false;
            }
        }
    }
}
