/*
 * Drives the Users screen. AddUser fills the fields for an add and saves, and ListedUser reads one
 * row from Functions.UsersPopulate. Results are checked against that list, the local account store
 * reached through the WinNT provider, and the audit trail. The cases cover a full add, find,
 * unchanged save, edit and delete sequence, the refusal of an empty login name, account flags that
 * survive a save and a find, unlocking a locked-out account, and a settings row that changes the
 * password options.
 */
using System;
using System.Data;
using System.DirectoryServices;
using System.Linq;
using System.Windows.Forms;
using User_Management_3_0;
using Xunit;

public class UsersTests
{
    /// <summary>
    /// Fills group, full name, login, password and comments, so an empty strLoginName leaves only
    /// that one field missing. The named check boxes are set to true; none are ever cleared here.
    /// </summary>
    private static void AddUser(ProgramDriver program, Users frmUsers, string strLoginName, params string[] strCheckBoxes)
    {
        ProgramDriver.Choose(frmUsers, "cmbGroupName", "Administrators");
        ProgramDriver.Find(frmUsers, "txtUserName").Text = "Jane Doe";
        ProgramDriver.Find(frmUsers, "txtLoginName").Text = strLoginName;
        ProgramDriver.Find(frmUsers, "txtPassword").Text = "Secret1";
        ProgramDriver.Find(frmUsers, "txtComments").Text = "new operator";
        foreach (string strCheckBox in strCheckBoxes)
            ((CheckBox)ProgramDriver.Find(frmUsers, strCheckBox)).Checked = true;
        program.Click(frmUsers, "cmdSave");
    }

    private static DataRow ListedUser(string strLoginName)
    {
        // SingleOrDefault returns null when no row matches, which is how the tests show a user has
        // gone; more than one match throws.
        return new Functions().UsersPopulate().Select("LoginName = '" + strLoginName + "'").SingleOrDefault();
    }

    private static bool IsChecked(Form frmForm, string strCheckBox)
    {
        return ((CheckBox)ProgramDriver.Find(frmForm, strCheckBox)).Checked;
    }

    [Fact]
    public void Users_AddFindEditDelete_ChangeTheAccountAndWriteAuditRows()
    {
        using (ProgramDriver program = new ProgramDriver())
        {
            // A second group is created first so the edit below has a group to move the user to.
            // Being unlicensed, it is saved as Operators_Demo.
            UserGroup frmUserGroup = program.Open<UserGroup>("mnuUserGroup");
            ProgramDriver.Find(frmUserGroup, "txtGroupName").Text = "Operators";
            ProgramDriver.Find(frmUserGroup, "txtComments").Text = "shift group";
            program.Click(frmUserGroup, "cmdSave");
            frmUserGroup.Close();

            // ADD: UNLICENSED, THE LOGIN NAME GETS _Demo
            Users frmUsers = program.Open<Users>("mnuUsers");
            AddUser(program, frmUsers, "jdoe");
            DataRow drUser = ListedUser("jdoe_Demo");
            // The listed columns are group, full name, login name and status, in that order.
            Assert.Equal(new object[] { "Administrators", "Jane Doe", "jdoe_Demo", "Active" }, drUser.ItemArray);
            DataRow drAudit = ProgramDriver.AuditRow("User Add");
            // The audit author is the Windows user running the tests, the login name the program
            // read at startup.
            Assert.Equal(Environment.UserName, drAudit["LoginName"]);
            Assert.Equal("jdoe_Demo", drAudit["RecordName"]);
            Assert.Equal("new operator", drAudit["UserComments"]);

            // FIND, THEN SAVE WITHOUT A CHANGE
            program.SearchFor = "jdoe_Demo";
            program.Click(frmUsers, "cmdFind");
            Assert.Equal("Jane Doe", ProgramDriver.Find(frmUsers, "txtUserName").Text);
            // Only the comments differ from the loaded record, so the save is expected to report
            // that no value changed.
            ProgramDriver.Find(frmUsers, "txtComments").Text = "check";
            program.Click(frmUsers, "cmdSave");
            Assert.StartsWith("THERE IS NO CHANGE IN VALUE", program.Messages.Last());

            // EDIT: ANOTHER GROUP, FULL NAME AND LOGIN, DISABLED
            ProgramDriver.Choose(frmUsers, "cmbGroupName", "Operators_Demo");
            ProgramDriver.Find(frmUsers, "txtUserName").Text = "Jane Roe";
            ProgramDriver.Find(frmUsers, "txtLoginName").Text = "jroe_Demo";
            ((CheckBox)ProgramDriver.Find(frmUsers, "chkAccountDisabled")).Checked = true;
            ProgramDriver.Find(frmUsers, "txtComments").Text = "moved";
            program.Click(frmUsers, "cmdSave");
            Assert.Equal("RECORD UPDATED SUCESSFULLY", program.Messages.Last());
            // Renaming the login leaves no entry under the old name beside the new one.
            Assert.Null(ListedUser("jdoe_Demo"));
            Assert.Equal(new object[] { "Operators_Demo", "Jane Roe", "jroe_Demo", "Not Active" }, ListedUser("jroe_Demo").ItemArray);
            // Each changed field writes its own audit row, found by its Parameter value and
            // holding the old and new values.
            drAudit = ProgramDriver.AuditRow("Group Name");
            Assert.Equal(new object[] { "Administrators", "Operators_Demo" }, new[] { drAudit["OldValue"], drAudit["NewValue"] });
            Assert.Equal("Jane Roe", ProgramDriver.AuditRow("User Name")["NewValue"]);
            Assert.Equal("jdoe_Demo", ProgramDriver.AuditRow("Login Name")["OldValue"]);
            Assert.Equal("Disabled", ProgramDriver.AuditRow("Account Status")["NewValue"]);

            // DELETE
            program.Click(frmUsers, "cmdDelete");
            Assert.Equal("RECORD DELETED SUCCESSFULLY", program.Messages.Last());
            Assert.Null(ListedUser("jroe_Demo"));
            Assert.Equal("jroe_Demo", ProgramDriver.AuditRow("User Delete")["RecordName"]);

            // BACK IN ADD MODE AFTER THE FIND AND DELETE: A NEW USER STILL NEEDS A PASSWORD
            ProgramDriver.Find(frmUsers, "txtUserName").Text = "No Pass";
            ProgramDriver.Find(frmUsers, "txtLoginName").Text = "nopass";
            ProgramDriver.Find(frmUsers, "txtComments").Text = "no password";
            // After the delete the form is back in add mode with the password left empty, so the
            // save stops at the password check and no account is created.
            program.Click(frmUsers, "cmdSave");
            Assert.Equal("PLEASE ENTER PASSWORD.", program.Messages.Last());
            Assert.Null(ListedUser("nopass_Demo"));
        }
    }

    [Fact]
    public void Users_Save_WithAnEmptyLoginName_ShowsItsMessageAndChangesNothing()
    {
        using (ProgramDriver program = new ProgramDriver())
        {
            Users frmUsers = program.Open<Users>("mnuUsers");
            // The empty login name stops the save; the list still holds only the single account
            // present after a fresh start.
            AddUser(program, frmUsers, string.Empty);
            Assert.Equal("PLEASE ENTER LOGIN NAME.", program.Messages.Single());
            Assert.Equal(1, new Functions().UsersPopulate().Rows.Count);
            Assert.Equal(0, ProgramDriver.AuditRows().Rows.Count);
        }
    }

    [Fact]
    public void Users_FlagsSavedOnAdd_ComeBackOnFind_AndAnEditChangesOnlyItsOwnFlags()
    {
        using (ProgramDriver program = new ProgramDriver())
        {
            Users frmUsers = program.Open<Users>("mnuUsers");
            // Both accounts are added through the same form with different flags. Each find below
            // must therefore load the flags of the chosen account, not the ones left over from the
            // last add.
            AddUser(program, frmUsers, "never", "chkPasswordNeverExpires", "chkAccountDisabled");
            AddUser(program, frmUsers, "cannot", "chkPasswordChange", "chkAccountDisabled");

            program.SearchFor = "never_Demo";
            program.Click(frmUsers, "cmdFind");
            Assert.Equal(new[] { true, false, true }, new[] { IsChecked(frmUsers, "chkPasswordNeverExpires"), IsChecked(frmUsers, "chkPasswordChange"), IsChecked(frmUsers, "chkAccountDisabled") });

            program.SearchFor = "cannot_Demo";
            program.Click(frmUsers, "cmdFind");
            Assert.Equal(new[] { false, true, true }, new[] { IsChecked(frmUsers, "chkPasswordNeverExpires"), IsChecked(frmUsers, "chkPasswordChange"), IsChecked(frmUsers, "chkAccountDisabled") });

            // EDIT: ENABLED AND NEVER EXPIRES, STILL CANNOT CHANGE ITS PASSWORD
            ((CheckBox)ProgramDriver.Find(frmUsers, "chkAccountDisabled")).Checked = false;
            ((CheckBox)ProgramDriver.Find(frmUsers, "chkPasswordNeverExpires")).Checked = true;
            ProgramDriver.Find(frmUsers, "txtComments").Text = "policy";
            program.Click(frmUsers, "cmdSave");
            Assert.Equal("RECORD UPDATED SUCESSFULLY", program.Messages.Last());
            // The equality is exact, so any flag left set on the account other than the two summed
            // values fails the check.
            Assert.Equal(65536 + 64, new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer").Children.Find("cannot_Demo", "User").Properties["Userflags"].Value);
            Assert.Equal("Never Expires", ProgramDriver.AuditRow("Password Expiry")["NewValue"]);
        }
    }

    [Fact]
    public void Users_UnlockingALockedOutAccount_ClearsTheLockAndAuditsIt()
    {
        using (ProgramDriver program = new ProgramDriver())
        {
            Users frmUsers = program.Open<Users>("mnuUsers");
            AddUser(program, frmUsers, "locked");
            DirectoryEntry objUser = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer").Children.Find("locked_Demo", "User");
            // Overwrites the account's flags directly through the WinNT provider, outside the
            // program. The list is expected to report the account as Locked.
            objUser.Properties["Userflags"].Value = 0x10;
            objUser.CommitChanges();
            Assert.Equal("Locked", ListedUser("locked_Demo")["Status"]);

            program.SearchFor = "locked_Demo";
            program.Click(frmUsers, "cmdFind");
            CheckBox chkAccountLocked = (CheckBox)ProgramDriver.Find(frmUsers, "chkAccountLocked");
            // The lock box must be both checked and enabled after the find, because the test
            // clears it next in order to unlock the account.
            Assert.True(chkAccountLocked.Checked && chkAccountLocked.Enabled);
            chkAccountLocked.Checked = false;
            ProgramDriver.Find(frmUsers, "txtComments").Text = "unlock";
            program.Click(frmUsers, "cmdSave");

            Assert.Equal("Active", ListedUser("locked_Demo")["Status"]);
            Assert.Equal("Unlocked", ProgramDriver.AuditRow("Account Lock Status")["NewValue"]);
        }
    }

    [Fact]
    public void Users_Refresh_AppliesThePasswordPolicyRows()
    {
        // StartWithSettings starts once to create the settings database, changes one User_Setting
        // row by SQL, then starts again without deleting the database. The Users screen therefore
        // reads the changed row.
        using (ProgramDriver program = ProgramDriver.StartWithSettings("UPDATE User_Setting SET ParameterValue = '0' WHERE ParameterCode = 'CPNL'"))
        {
            Users frmUsers = program.Open<Users>("mnuUsers");
            CheckBox chkNextLogon = (CheckBox)ProgramDriver.Find(frmUsers, "chkNextLogon");
            // With that setting, the next-logon box is forced on and disabled, while the
            // cannot-change-password box stays clear.
            Assert.True(chkNextLogon.Checked);
            Assert.False(chkNextLogon.Enabled);
            Assert.False(IsChecked(frmUsers, "chkPasswordChange"));
        }
    }
}
