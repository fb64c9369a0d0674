/*
 * Starts the program on a fresh settings database and checks the values read into clsDeclaration
 * at startup. It then opens the user, group and report screens from the menu, checking that each
 * is an MDI child tagged with its access code, and that opening the report screen runs the licence
 * check without showing any message.
 */
using System;
using System.Windows.Forms;
using User_Management_3_0;
using Xunit;

public class StartTests
{
    [Fact]
    public void Start_ReadsTheSettingsAndOpensEachScreenFromTheMenu()
    {
        using (ProgramDriver program = new ProgramDriver())
        {
            Assert.Equal(4, clsDeclaration.Application_Config_DT.Rows.Count);
            Assert.Equal("0", clsDeclaration.Destination_Selected);
            Assert.Equal(0, clsDeclaration.KeyBoardDisplay);
            Assert.Equal(Environment.UserName, clsDeclaration.LoginName);
            Assert.Equal("USER MANAGEMENT 3.0.0.0", program.frmMDI.Text);

            Users frmUsers = program.Open<Users>("mnuUsers");
            Assert.Same(program.frmMDI, frmUsers.MdiParent);
            Assert.Equal(clsDeclaration.ParameterCode.User_Access, frmUsers.Tag);
            Assert.True(((ToolStrip)ProgramDriver.Find(frmUsers, "toolStrip")).Items["cmdDelete"].Available);

            UserGroup frmUserGroup = program.Open<UserGroup>("mnuUserGroup");
            Assert.Same(program.frmMDI, frmUserGroup.MdiParent);
            Assert.Equal(clsDeclaration.ParameterCode.Group_Access, frmUserGroup.Tag);

            // THE LICENCE CHECK RUNS AS THE REPORT OPENS AND FINDS NO ACTIVATION KEY
            clsDeclaration.ApplicationLicense = "L";
            // The licence is set to L beforehand, so the NL checked below can only come from the
            // check that runs while this screen opens.
            program.Open<Report_Builder>("mnuAuditReport");
            Assert.Equal("NL", clsDeclaration.ApplicationLicense);
            Assert.Empty(program.Messages);
        }
    }
}
