/*
 * Drives the real Users form through ProgramDriver with the keyboard setting switched on. It
 * clicks keyboard keys by their cmdKey_ names and checks the text box afterwards.
 */
using System.Linq;
using System.Windows.Forms;
using User_Management_3_0;
using Xunit;

public class KeyboardTests
{
    [Fact]
    public void Keyboard_WithWkeyOne_WritesTheTypedKeysIntoTheClickedBox()
    {
        using (ProgramDriver program = ProgramDriver.StartWithSettings("UPDATE Application_Config SET ParameterValue = '1' WHERE ParameterCode = 'WKEY'"))
        {
            Users frmUsers = program.Open<Users>("mnuUsers");
            Control txtUserName = ProgramDriver.Find(frmUsers, "txtUserName");
            txtUserName.Text = "Jo";

            ProgramDriver.ClickControl(txtUserName);
            KeyboardLayouts frmKeyboard = Application.OpenForms.OfType<KeyboardLayouts>().Single();
            Assert.Equal("User Name", ProgramDriver.Find(frmKeyboard, "lblControlName").Text);
            // Starting from Jo, CAPS turns caps off so E types e, and SPACE adds a space. X types
            // x and BACK removes it. CAPS turns caps back on so D types D, and ENTER writes Joe D.
            foreach (string strKey in new[] { "CAPS", "E", "SPACE", "X", "BACK", "CAPS", "D", "ENTER" })
                program.Click(frmKeyboard, "cmdKey_" + strKey);
            Assert.Equal("Joe D", txtUserName.Text);

            // CLOSE LEAVES THE BOX AS IT WAS
            ProgramDriver.ClickControl(txtUserName);
            frmKeyboard = Application.OpenForms.OfType<KeyboardLayouts>().Single();
            program.Click(frmKeyboard, "cmdKey_Q");
            program.Click(frmKeyboard, "cmdKey_CLOSE");
            Assert.Equal("Joe D", txtUserName.Text);
        }
    }
}
