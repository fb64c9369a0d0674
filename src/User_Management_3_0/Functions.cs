/*
 * Windows Forms helpers for a user-management screen. They rescale child controls from sizes
 * stored in their Tags, show a centred wait control, pump messages while waiting, and open an
 * on-screen keyboard form. They also show toolbar buttons by a permission level read from SQLite
 * and list local Windows groups and users through the WinNT provider and AccountManagement,
 * filtered by clsDeclaration.Group_Display. SetControl_Height_Width must tag the controls before
 * SetControlFonts can scale them. AddPleaseWaitControl must create the shared frmWait before
 * DisplayPleaseWaitControl can show or hide it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Text.RegularExpressions;

namespace User_Management_3_0
{
    /// <summary>
    /// Holds per-instance state: the wait control that the two please-wait methods share, and the
    /// clsSQLite object that the toolbar query uses.
    /// </summary>
    public class Functions
    {
        /// <summary>
        /// Assigned only by AddPleaseWaitControl; if DisplayPleaseWaitControl runs before it, the
        /// null access is swallowed by its catch and nothing is shown.
        /// </summary>
        internal ucPlsWait frmWait;

        /// <summary>
        /// Runs the Application_Config lookup in SetFormToolBarAccess.
        /// </summary>
        private clsSQLite clsSQLite = new clsSQLite();

        //For Resizing the Form with Various Resolutions
        public void SetControlFonts(int Width, int Height, int ParentWidth, int ParentHeight, Control control)
        {
            // Each control starts from the design size kept in its Tag, so at 0.85 or above it
            // keeps that size and repeated calls do not shrink it further.
            float fltFontSize = 0;
            // The ratio compares areas, not sides: an 800x600 control in a 1600x1200 parent gives
            // 480000 / 1920000 = 0.25.
            double ParentArea = ParentWidth * ParentHeight;
            double ObjectArea = Width * Height;
            float fltResizePercent = (float)(ObjectArea / ParentArea);
            //This is done by iterating  through the controls having resize tag(which is Simultaneously Set due to Resize Functionality done to fonts)
            foreach (Control c in control.Controls)
            {
                //Check Boxes are disregarded
                if (c.GetType() == typeof(System.Windows.Forms.CheckBox))
                {
                }
                else
                {
                    //Calculate the Font  Size
                    try
                    {
                        // The third Tag field is the stored font size; a null Tag or one with
                        // fewer than three fields lands in the catch, and a size of 0 leaves the
                        // font untouched below.
                        fltFontSize = Convert.ToSingle(c.Tag.ToString().Split('|')[2]);
                    }
                    catch { fltFontSize = 0; }
                    // Example: stored size 12 at ratio 0.25 gives floor(3.0) = 3; stored size 8 at
                    // ratio 0.1 floors to 0, so the control keeps its current font.
                    if (fltResizePercent < 0.85)
                        fltFontSize = (float)Math.Floor(fltFontSize * fltResizePercent);

                    //Validate whether Font Size Can't be set to 0 or less than that
                    if (fltFontSize > 0)
                        c.Font = new Font(c.Font.FontFamily, fltFontSize); //Set New Font Size

                    //Resize the Control Height and Width
                    if (fltResizePercent < 0.90)
                    {
                        try
                        {
                            // Tag holds "height|width|font size" as written by SetControl_Height_Width, so
                            // scaling always starts from the stored size and repeated calls do not
                            // shrink a control further. A missing or malformed Tag throws and the
                            // catch leaves that control at its current size.
                            c.Height = Convert.ToInt32(Convert.ToInt32(c.Tag.ToString().Split('|')[0]) * fltResizePercent);
                            // The float product is rounded to the nearest integer, so a stored
                            // width of 201 at ratio 0.25 becomes 50. Between 0.85 and 0.90 the
                            // font is restored to its stored size while height and width are still
                            // scaled.
                            c.Width = Convert.ToInt32(Convert.ToInt32(c.Tag.ToString().Split('|')[1]) * fltResizePercent);
                        }
                        catch { }
                    }
                }
            }
        }
        //Writing Height and Widths of the Container of all the objects on the Form
        public void SetControl_Height_Width(Control control)
        {
            //This is done by iterating  through all the objects in Container
            foreach (Control c in control.Controls)
            {
                // Must run once at the design size before any call to SetControl_Fonts, otherwise
                // the Tag has no "height|width|font size" to scale from. Only direct children are
                // tagged, matching the single-level loop in SetControlFonts.
                c.Tag = c.Height.ToString() + "|" + c.Width.ToString() + "|" + c.Font.Size.ToString();
            }
        }

        /// <summary>
        /// Each call creates a fresh wait control, adds it to the form and repoints frmWait to it.
        /// </summary>
        public UserControl AddPleaseWaitControl(Form frmActive)
        {
            // Add this code - to intialise your control
            // Add your control to the control collection of the parent
            frmWait = new ucPlsWait();
            frmActive.Controls.Add(frmWait);
            // Width minus half the width, minus half the wait control, centres it: a form 801 wide
            // with a 200-wide control gives 801 - 400 - 100 = 301.
            int iXPosn = frmActive.Width - (frmActive.Width / 2) - (frmWait.Width / 2);
            int iYPosn = frmActive.Height - (frmActive.Height / 2) - (frmWait.Height / 2);
            frmWait.Location = new Point(iXPosn, iYPosn);
            // Starts hidden; DisplayPleaseWaitControl with true makes it visible.
            frmWait.Visible = false;

            return frmWait;
        }

        public void DisplayPleaseWaitControl(UserControl ucWait, bool blnDisplayStatus)
        {
            try
            {
                // Acts on the control most recently created by AddPleaseWaitControl. BringToFront
                // keeps it drawn above sibling controls added after it.
                frmWait.Visible = blnDisplayStatus;
                if (blnDisplayStatus)
                    frmWait.BringToFront();
            }
            catch { }
        }

        /// <summary>
        /// Blocks the caller but keeps the UI responsive, because DoEvents processes queued
        /// messages on every pass; event handlers can therefore run during the wait.
        /// </summary>
        public void Delay(double dblSecs)
        {
            DateTime Tthen;
            DateTime Tnow = System.DateTime.Now;
            Tnow = Tnow.AddSeconds(1.1574074074074073e-05);
            Tthen = Tnow.AddSeconds(dblSecs);
            // A zero or negative dblSecs makes the target time at or before now, so the loop ends
            // almost at once.
            while (System.DateTime.Now < Tthen)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        public void CallKeyBoard(Form objActiveForm, Control objControl)
        {
            // The as-cast yields null when the active form's MDI parent is not an MDI, and the
            // keyboard form then opens without an MDI parent.
            MDI MDIObj = objActiveForm.MdiParent as MDI;
            KeyboardLayouts objKeyBoard = new KeyboardLayouts();

            //Call the Keyboard
            objKeyBoard.MdiParent = MDIObj;
            objKeyBoard.objActiveForm = objActiveForm;
            objKeyBoard.objActiveTextBox = objControl;
            objKeyBoard.objActiveTextBox.Text = objControl.Text; //object text should not be blanked.
            // The caption comes from a label found by name, e.g. "txtUserName" maps to
            // "lblUserName", searched recursively. If no such label exists, indexing the empty
            // result throws.
            string cName = objControl.Name.Replace("txt", "lbl");
            Control[] ctrControls = objActiveForm.Controls.Find(cName, true);
            objKeyBoard.ControlNameText = ctrControls[0].Text;
            objKeyBoard.Show();
        }

        /// <summary>
        /// Only ever sets items visible, never hides them, so the buttons must start hidden. The
        /// permission thresholds are 1 for Find, 2 for Add and Save, and 5 for Delete; e.g. level 2
        /// shows Add, Save and Find but not Delete. Both plain and "_SS" variants are handled.
        /// </summary>
        public void SetFormToolBarAccess(ToolStrip toolStrip, string ParameterCode, out Exception exception)
        {
            ToolStripItem tsi = null;

            try
            {
                // The out exception is first set by the query; the catch below replaces it if
                // anything later throws.
                DataTable dt = clsSQLite.GetSQLiteDataTable("SELECT * FROM Application_Config WHERE ParameterCode=@ParameterCode", new SQLiteParameter[] { new SQLiteParameter("@ParameterCode", ParameterCode) }, out exception);

                if (dt != null && dt.Rows.Count > 0)
                {
                    tsi = toolStrip.Items.Find("cmdAdd", true).FirstOrDefault();
                    // A non-numeric ParameterValue throws on conversion and jumps to the catch,
                    // leaving visible any buttons already shown.
                    if (tsi != null && Convert.ToInt16(dt.Rows[0]["ParameterValue"]) >= 2)
                        tsi.Visible = true;

                    tsi = toolStrip.Items.Find("cmdAdd_SS", true).FirstOrDefault();
                    if (tsi != null && Convert.ToInt16(dt.Rows[0]["ParameterValue"]) >= 2)
                        tsi.Visible = true;
                    
                    tsi = toolStrip.Items.Find("cmdSave", true).FirstOrDefault();
                    if (tsi != null && Convert.ToInt16(dt.Rows[0]["ParameterValue"]) >= 2)
                        tsi.Visible = true;

                    tsi = toolStrip.Items.Find("cmdSave_SS", true).FirstOrDefault();
                    if (tsi != null && Convert.ToInt16(dt.Rows[0]["ParameterValue"]) >= 2)
                        tsi.Visible = true;

                    tsi = toolStrip.Items.Find("cmdFind", true).FirstOrDefault();
                    if (tsi != null && Convert.ToInt16(dt.Rows[0]["ParameterValue"]) >= 1)
                        tsi.Visible = true;

                    tsi = toolStrip.Items.Find("cmdFind_SS", true).FirstOrDefault();
                    if (tsi != null && Convert.ToInt16(dt.Rows[0]["ParameterValue"]) >= 1)
                        tsi.Visible = true;

                    tsi = toolStrip.Items.Find("cmdDelete", true).FirstOrDefault();
                    if (tsi != null && Convert.ToInt16(dt.Rows[0]["ParameterValue"]) >= 5)
                        tsi.Visible = true;

                    tsi = toolStrip.Items.Find("cmdDelete_SS", true).FirstOrDefault();
                    if (tsi != null && Convert.ToInt16(dt.Rows[0]["ParameterValue"]) >= 5)
                        tsi.Visible = true;

                    toolStrip.Refresh();
                }

                if (dt != null)
                    dt.Dispose();
            }
            catch (Exception ex)
            {
                exception = ex;
            }
        }

        /// <summary>
        /// Returns a one-column table of local group names; the filtering depends on
        /// clsDeclaration.Group_Display.
        /// </summary>
        public DataTable UserGroupPopulate()
        {
            DataTable dtUserGrps = new DataTable();
            dtUserGrps.Columns.Add("GroupName", typeof(string));

            try
            {
                // The WinNT binding enumerates every local account object, including users, groups
                // and services, so SchemaClassName picks out the groups.
                DirectoryEntry root = new DirectoryEntry("WinNT://" + Environment.MachineName + ",Computer");
                foreach (DirectoryEntry childEntry in root.Children)
                {
                    if (childEntry.SchemaClassName == "Group")
                    {
                        // Group_Display 0 lists every local group; 1 lists only groups whose
                        // description is "SCADA GROUP"; 2 adds the Administrators group as well. A
                        // group with no description is passed over.
                        if (clsDeclaration.Group_Display > 0 && clsDeclaration.Group_Display <= 2)
                            if (Convert.ToString(childEntry.Properties["Description"].Value) == "SCADA GROUP")
                            {
                                dtUserGrps.Rows.Add();
                                dtUserGrps.Rows[dtUserGrps.Rows.Count - 1][0] = childEntry.Name;
                            }

                        // The name test is case-insensitive because both sides are upper-cased.
                        if (clsDeclaration.Group_Display == 2)
                            if (childEntry.Name.ToUpper() == "Administrators".ToUpper())
                            {
                                dtUserGrps.Rows.Add();
                                dtUserGrps.Rows[dtUserGrps.Rows.Count - 1][0] = childEntry.Name;
                            }

                        if (clsDeclaration.Group_Display == 0)
                        {
                            dtUserGrps.Rows.Add();
                            dtUserGrps.Rows[dtUserGrps.Rows.Count - 1][0] = childEntry.Name;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the error text is added as a row in the GroupName column, after any
                // groups already collected, so callers see it as a list entry.
                dtUserGrps.Rows.Add();
                dtUserGrps.Rows[dtUserGrps.Rows.Count - 1][0] = ex.Message;
            }
            return dtUserGrps;
        }

        /// <summary>
        /// Returns one row per listed local user with its comma-joined groups, full name, login
        /// name and account status.
        /// </summary>
        public DataTable UsersPopulate()
        {
            DataTable dtUsers = new DataTable();
            dtUsers.Columns.Add("GroupName", typeof(string));
            dtUsers.Columns.Add("UserName", typeof(string));
            dtUsers.Columns.Add("LoginName", typeof(string));
            dtUsers.Columns.Add("Status", typeof(string));

            try
            {
                DirectoryEntry root = new DirectoryEntry("WinNT://" + Environment.MachineName + ",Computer");
                bool blnListed = false;
                foreach (DirectoryEntry childEntry in root.Children)
                {
                    // blnListed marks that a row for this user was added in this pass, so the
                    // remaining columns are written to that last row only.
                    blnListed = false;
                    if (childEntry.SchemaClassName == "User")
                    {
                        // Group membership is looked up for every user before the filter decides
                        // whether that user is listed.
                        string GrpName = GetGroups(childEntry.Name);
                        if (clsDeclaration.Group_Display > 0 && clsDeclaration.Group_Display <= 2)
                            if (Convert.ToString(childEntry.Properties["Description"].Value) == "SCADA USER")
                            {
                                dtUsers.Rows.Add();
                                dtUsers.Rows[dtUsers.Rows.Count - 1]["GroupName"] = GrpName;
                                blnListed = true;
                            }

                        // The blnListed check stops a second row for a user already added as
                        // "SCADA USER".
                        if (clsDeclaration.Group_Display == 2 && blnListed == false)
                            if (childEntry.Name.ToUpper() == "Administrator".ToUpper())
                            {
                                dtUsers.Rows.Add();
                                dtUsers.Rows[dtUsers.Rows.Count - 1]["GroupName"] = GrpName;
                                blnListed = true;
                            }

                        if (clsDeclaration.Group_Display == 0)
                        {
                            dtUsers.Rows.Add();
                            dtUsers.Rows[dtUsers.Rows.Count - 1]["GroupName"] = GrpName;
                            blnListed = true;
                        }

                        if (blnListed)
                        {
                            // With Group_Display 2, a user that is both "SCADA USER" and
                            // Administrator gets one row.
                            dtUsers.Rows[dtUsers.Rows.Count - 1]["UserName"] = childEntry.Properties["FullName"].Value;
                            // Name is the login name that IsAccountDisabled uses to look the
                            // account up again through AccountManagement.
                            dtUsers.Rows[dtUsers.Rows.Count - 1]["LoginName"] = childEntry.Properties["Name"].Value.ToString();
                            dtUsers.Rows[dtUsers.Rows.Count - 1]["Status"] = IsAccountDisabled(childEntry.Properties["Name"].Value.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error partway through keeps the rows already built and appends the message in
                // the GroupName column.
                dtUsers.Rows.Add();
                dtUsers.Rows[dtUsers.Rows.Count - 1][0] = ex.Message;
            }
            return dtUsers;
        }

        /// <summary>
        /// Returns the executing assembly's file version; when the configuration table has no row
        /// with ParameterCode 'PEW', it returns the fixed string instead. Application_Config_DT
        /// must already be loaded, or the Select call fails.
        /// </summary>
        public string GetFileVersionNo()
        {
            String Ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

            DataRow drFormAccess = clsDeclaration.Application_Config_DT.Select("ParameterCode='PEW'").FirstOrDefault();

            if (drFormAccess == null)
            {
                Ver = "3.0.0.0";
                return Ver;
            }
            return Ver;
        }

        /// <summary>
        /// Ends every process named TabTip, the Windows touch keyboard. The try wraps the whole
        /// loop, so one failed Kill skips the rest.
        /// </summary>
        public static void KillKeyBoard()
        {
            try
            {
                Process[] procs = Process.GetProcessesByName("TabTip");
                foreach (Process proc in procs)
                {
                    proc.Kill();
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a comma-separated list of the user's local group names, e.g.
        /// "Users,Administrators". An unknown user makes FindOne return null, and the loop's
        /// exception is swallowed, giving an empty string.
        /// </summary>
        private string GetGroups(string userName)
        {
            string result = String.Empty;
            try
            {
                PrincipalContext oPrincipalContext = new PrincipalContext(ContextType.Machine);
                UserPrincipal oUserPrincipal = new UserPrincipal(oPrincipalContext);
                oUserPrincipal.SamAccountName = userName;
                PrincipalSearcher oPrincipalSearcher = new PrincipalSearcher(oUserPrincipal);
                oUserPrincipal = oPrincipalSearcher.FindOne() as UserPrincipal;

                foreach (var group in oUserPrincipal.GetGroups())
                {
                    if (result != String.Empty)
                        result = result + ",";
                    result = result + group;
                }
                oUserPrincipal.Dispose();
                oPrincipalSearcher.Dispose();
                oPrincipalContext.Dispose();
            }
            catch { }
            return result;
        }

        /// <summary>
        /// \A and \Z anchor the whole string, so it must be one or more hex digits: "1A3f" is true,
        /// "1G" and "" are false. A null argument throws inside Regex and is caught as false.
        /// </summary>
        public bool IsHexInString(string test)
        {
            try
            {
                return Regex.IsMatch(test, @"\A\b[0-9a-fA-F]+\b\Z");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns "Active", "Not Active" or "Locked". Locked wins because it is checked last.
        /// Enabled is nullable, so a null value stays "Active", and any lookup failure also leaves
        /// "Active".
        /// </summary>
        private string IsAccountDisabled(string userName)
        {
            string result = "Active";
            try
            {
                PrincipalContext oPrincipalContext = new PrincipalContext(ContextType.Machine);
                UserPrincipal oUserPrincipal = new UserPrincipal(oPrincipalContext);
                oUserPrincipal.SamAccountName = userName;
                PrincipalSearcher oPrincipalSearcher = new PrincipalSearcher(oUserPrincipal);
                oUserPrincipal = oPrincipalSearcher.FindOne() as UserPrincipal;

                if (oUserPrincipal.Enabled == false)
                    result = "Not Active";

                if (oUserPrincipal.IsAccountLockedOut())
                    result = "Locked";
                oUserPrincipal.Dispose();
                oPrincipalSearcher.Dispose();
                oPrincipalContext.Dispose();
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Each member is a distinct bit, so values combine with bitwise OR, e.g. NormalAccount |
        /// AccountDisabled = 0x0202, and are tested with HasFlag or a bitwise AND.
        /// </summary>
        [Flags]
        internal enum UserFlags
        {
            Script = 0x0001,
            AccountDisabled = 0x0002,
            HomeDirectoryRequired = 0x0008,
            AccountLockedOut = 0x0010,
            PasswordNotRequired = 0x0020,
            PasswordCannotChange = 0x0040,
            EncryptedTextPasswordAllowed = 0x0080,
            TempDuplicateAccount = 0x0100,
            NormalAccount = 0x0200,
            InterDomainTrustAccount = 0x0800,
            WorkstationTrustAccount = 0x1000,
            ServerTrustAccount = 0x2000,
            PasswordDoesNotExpire = 0x10000,
            MnsLogonAccount = 0x20000,
            SmartCardRequired = 0x40000,
            TrustedForDelegation = 0x80000,
            AccountNotDelegated = 0x100000,
            UseDesKeyOnly = 0x200000,
            DontRequirePreauth = 0x400000,
            PasswordExpired = 0x800000,
            TrustedToAuthenticateForDelegation = 0x1000000,
            NoAuthDataRequired = 0x2000000
        }
    }
}
