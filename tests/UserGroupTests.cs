/*
 * Drives the user group screen and reads the results back in three places: the group list from
 * Functions.UserGroupPopulate, the local Windows account store through the WinNT directory
 * provider, and the audit trail table. One test adds, finds, renames and deletes a group in
 * sequence. Another lists groups and users in display mode 2 after adding accounts that have no
 * description. The last checks that a save without comments is refused.
 */
using System;
using System.DirectoryServices;
using System.Linq;
using System.Windows.Forms;
using User_Management_3_0;
using Xunit;

public class UserGroupTests
{
    private static string[] ListedGroups()
    {
        // Returns the group names in the order UserGroupPopulate gives them, so the array
        // comparisons also check that order.
        return new Functions().UserGroupPopulate().Rows.Cast<System.Data.DataRow>().Select(r => r["GroupName"].ToString()).ToArray();
    }

    [Fact]
    public void UserGroup_AddFindRenameDelete_ChangeTheGroupAndWriteAuditRows()
    {
        using (ProgramDriver program = new ProgramDriver())
        {
            // ADD: UNLICENSED, THE NAME GETS _Demo
            UserGroup frmUserGroup = program.Open<UserGroup>("mnuUserGroup");
            ProgramDriver.Find(frmUserGroup, "txtGroupName").Text = "Operators";
            ProgramDriver.Find(frmUserGroup, "txtComments").Text = "shift group";
            program.Click(frmUserGroup, "cmdSave");
            Assert.Equal(new[] { "Administrators", "Operators_Demo" }, ListedGroups());
            // This checks the description the program stores on the Windows group, which differs
            // from the comments typed into the form.
            Assert.Equal("SCADA GROUP", new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer").Children.Find("Operators_Demo", "Group").Properties["Description"].Value);
            Assert.Equal("Operators_Demo", ProgramDriver.AuditRow("Group Name Add")["NewValue"]);

            Users frmUsers = program.Open<Users>("mnuUsers");
            // A group added on one screen must appear in the group list of a Users screen opened
            // afterwards.
            Assert.NotEqual(-1, ((ComboBox)ProgramDriver.Find(frmUsers, "cmbGroupName")).FindStringExact("Operators_Demo"));
            frmUsers.Close();

            // FIND, THEN RENAME
            program.SearchFor = "Operators_Demo";
            // With SearchFor set, the driver double-clicks the matching row in the search dialog,
            // which loads that group back into the form.
            program.Click(frmUserGroup, "cmdFind");
            Assert.Equal("Operators_Demo", ProgramDriver.Find(frmUserGroup, "txtGroupName").Text);
            ProgramDriver.Find(frmUserGroup, "txtGroupName").Text = "Shift";
            ProgramDriver.Find(frmUserGroup, "txtComments").Text = "renamed";
            program.Click(frmUserGroup, "cmdSave");
            Assert.Equal(new[] { "Administrators", "Shift_Demo" }, ListedGroups());
            System.Data.DataRow drAudit = ProgramDriver.AuditRow("Group Name Update");
            Assert.Equal(new object[] { "Operators_Demo", "Shift_Demo" }, new[] { drAudit["OldValue"], drAudit["NewValue"] });

            // DELETE THE RENAMED GROUP STRAIGHT AWAY
            program.Click(frmUserGroup, "cmdDelete");
            // The delete follows the rename with no new find, so it acts on the renamed group
            // still held by the form. The driver answers Yes to any message box that asks.
            Assert.Equal("RECORD DELETED SUCCESSFULLY", program.Messages.Last());
            Assert.Equal(new[] { "Administrators" }, ListedGroups());
            Assert.Equal("Shift_Demo", ProgramDriver.AuditRow("Group Name Delete")["RecordName"]);
        }
    }

    [Fact]
    public void UserGroup_ListsInDisplayMode2_PassOverGroupsAndUsersWithoutADescription()
    {
        using (new ProgramDriver())
        {
            DirectoryEntry objMachine = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer");
            // Guests and Guest are created without a description. With Group_Display set to 2,
            // both lists must leave them out.
            objMachine.Children.Add("Guests", "group").CommitChanges();
            objMachine.Children.Add("Guest", "user").CommitChanges();
            clsDeclaration.Group_Display = 2;
            try
            {
                Assert.Equal(new[] { "Administrators" }, ListedGroups());
                Assert.Equal(new object[] { "Administrator" }, new Functions().UsersPopulate().Rows.Cast<System.Data.DataRow>().Select(r => r["LoginName"]).ToArray());
            }
            finally
            {
                // Group_Display is static, so it is reset even when an assertion fails, which
                // keeps later tests in mode 0.
                clsDeclaration.Group_Display = 0;
            }
        }
    }

    [Fact]
    public void UserGroup_Save_WithoutComments_ShowsItsMessageAndAddsNoGroup()
    {
        using (ProgramDriver program = new ProgramDriver())
        {
            UserGroup frmUserGroup = program.Open<UserGroup>("mnuUserGroup");
            ProgramDriver.Find(frmUserGroup, "txtGroupName").Text = "Operators";
            program.Click(frmUserGroup, "cmdSave");
            Assert.Equal("PLEASE ENTER COMMENTS.", program.Messages.Single());
            Assert.Equal(new[] { "Administrators" }, ListedGroups());
            Assert.Equal(0, ProgramDriver.AuditRows().Rows.Count);
        }
    }
}
