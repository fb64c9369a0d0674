// Drives the program as a user would: starts it through its main window, opens its screens from
// the menu, fills in and clicks their controls, and answers its message boxes and search dialog.

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using User_Management_3_0;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal sealed class ProgramDriver : IDisposable
{
    public readonly MDI frmMDI;
    public readonly List<string> Messages = new List<string>();
    /// <summary>
    /// The button pressed on each message box; a box without it gets its first button.
    /// </summary>
    public string MessageAnswer = "Yes";
    /// <summary>
    /// The value of the row to double-click when the search dialog opens.
    /// </summary>
    public string SearchFor;
    /// <summary>
    /// The file name to type into a save dialog when one opens.
    /// </summary>
    public string SaveAs;

    private readonly Timer tmrDialogs = new Timer { Interval = 50 };
    private readonly HashSet<Form> AnsweredForms = new HashSet<Form>();

    /// <summary>
    /// The program keeps its settings database in the folder of the entry assembly, which the test
    /// host's domain lacks: running this (empty) Main makes the tests' own folder that folder.
    /// </summary>
    static ProgramDriver()
    {
        if (Assembly.GetEntryAssembly() == null)
            AppDomain.CurrentDomain.ExecuteAssembly(typeof(ProgramDriver).Assembly.Location);
    }

    static void Main()
    {
    }

    /// <summary>
    /// blnFresh deletes the settings database and the account store first, as on a new machine.
    /// </summary>
    public ProgramDriver(bool blnFresh = true)
    {
        if (blnFresh)
        {
            File.Delete(Path.Combine(GeneralFunctions.Application_Path(), "UM_3_0.db"));
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalAccounts.xml"));
        }
        tmrDialogs.Tick += AnswerDialogs;
        tmrDialogs.Start();
        frmMDI = new MDI();
        frmMDI.Show();
        Pump(200);
    }

    /// <summary>
    /// A fresh start whose settings are then changed by strSql, and the program started again.
    /// </summary>
    public static ProgramDriver StartWithSettings(string strSql)
    {
        Exception exception;
        new ProgramDriver().Dispose();
        new clsSQLite().UpdateSQLLiteTabelQuery(strSql, null, out exception);
        Assert.Null(exception);
        return new ProgramDriver(false);
    }

    public T Open<T>(string strMenuItem) where T : Form
    {
        frmMDI.MainMenuStrip.Items[strMenuItem].PerformClick();
        Pump(2500);
        return Application.OpenForms.OfType<T>().Last();
    }

    public static Control Find(Form frmForm, string strName)
    {
        return frmForm.Controls.Find(strName, true).Single();
    }

    public static void Choose(Form frmForm, string strComboBox, string strItem)
    {
        ComboBox cmbComboBox = (ComboBox)Find(frmForm, strComboBox);
        cmbComboBox.SelectedIndex = cmbComboBox.FindStringExact(strItem);
        Assert.NotEqual(-1, cmbComboBox.SelectedIndex);
    }

    /// <summary>
    /// A toolbar button or a plain button.
    /// </summary>
    public void Click(Form frmForm, string strButton)
    {
        ToolStrip toolStrip = frmForm.Controls.Find("toolStrip", true).OfType<ToolStrip>().FirstOrDefault();
        if (toolStrip != null && toolStrip.Items.ContainsKey(strButton)) toolStrip.Items[strButton].PerformClick();
        else ((Button)Find(frmForm, strButton)).PerformClick();
        Pump(300);
    }

    public static void ClickControl(Control objControl)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objControl, new object[] { EventArgs.Empty });
        Pump(300);
    }

    public static void Pump(int intMilliseconds)
    {
        DateTime dtUntil = DateTime.Now.AddMilliseconds(intMilliseconds);
        while (DateTime.Now < dtUntil)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    public static DataTable AuditRows()
    {
        Exception exception;
        DataTable dtAudit = new clsSQLite().GetSQLiteDataTable("SELECT * FROM UserAuditTrail ORDER BY UserAuditTrailId", null, out exception);
        Assert.Null(exception);
        return dtAudit;
    }

    public static DataRow AuditRow(string strParameter)
    {
        return AuditRows().Select("Parameter = '" + strParameter + "'").Single();
    }

    private void AnswerDialogs(object sender, EventArgs e)
    {
        foreach (Form frmOpen in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!frmOpen.Visible || AnsweredForms.Contains(frmOpen)) continue;
            if (frmOpen.GetType().Name == "MessageBoxForm")
            {
                AnsweredForms.Add(frmOpen);
                Messages.Add((string)Field(frmOpen, "msgbox_text"));
                Button[] cmdButtons = ((Button[])Field(frmOpen, "buttons")).Where(b => b != null).ToArray();
                (cmdButtons.FirstOrDefault(b => b.Text == MessageAnswer) ?? cmdButtons[0]).PerformClick();
            }
            else if (frmOpen is SearchRecord && SearchFor != null)
            {
                AnsweredForms.Add(frmOpen);
                DataGridView dgvRecords = (DataGridView)Find(frmOpen, "dgvRecords");
                DataGridViewRow dgvRow = dgvRecords.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem).Row.ItemArray.Contains(SearchFor));
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgvRecords, new object[] { new DataGridViewCellEventArgs(0, dgvRow.Index) });
            }
            else if (frmOpen.GetType().Name == "DialogForm" && SaveAs != null)
            {
                AnsweredForms.Add(frmOpen);
                FileDialog dlgFile = (FileDialog)Field(frmOpen, "owner");
                ((ComboBox)Field(dlgFile, "fileNameComboBox", typeof(FileDialog))).Text = SaveAs;
                ((Button)Field(dlgFile, "openSaveButton", typeof(FileDialog))).PerformClick();
            }
        }
    }

    private static object Field(object objInstance, string strField, Type typeDeclaring = null)
    {
        return (typeDeclaring ?? objInstance.GetType()).GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objInstance);
    }

    public void Dispose()
    {
        foreach (Form frmOpen in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name != "MessageBoxForm").ToList())
            if (!frmOpen.IsDisposed) frmOpen.Close();
        Pump(200);
        tmrDialogs.Dispose();
    }
}
