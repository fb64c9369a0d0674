/*
 * Tests the audit report screen from start to finish. Audit rows are written directly through
 * UserAuditTrial under two login names. The report form is then opened from the menu and filtered
 * by login name and by a window from one hour before now to one hour after. The PDF it writes is
 * read back with iTextSharp to check its text. Other cases check the date formatter on its own,
 * and the message shown when the filter matches nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using User_Management_3_0;
using Xunit;

public class ReportTests
{
    /// <summary>
    /// The report is expected in a PdfReport folder under the startup path. The first test deletes
    /// that folder beforehand, so that exactly one file is in it afterwards.
    /// </summary>
    private static string PdfFolder
    {
        get { return Path.Combine(Application.StartupPath, "PdfReport"); }
    }

    private static Report_Builder OpenReport(ProgramDriver program, string strLoginName)
    {
        // The window of one hour either side of now takes in the rows that the test wrote moments
        // earlier.
        Report_Builder frmReport_Builder = program.Open<Report_Builder>("mnuAuditReport");
        ((DateTimePicker)ProgramDriver.Find(frmReport_Builder, "txtFromDate")).Value = DateTime.Now.AddHours(-1);
        ((DateTimePicker)ProgramDriver.Find(frmReport_Builder, "txtToDate")).Value = DateTime.Now.AddHours(1);
        ProgramDriver.Find(frmReport_Builder, "txtLoginName").Text = strLoginName;
        return frmReport_Builder;
    }

    [Fact]
    public void Report_FilteredAuditRows_ComeOutInAPdfWithHeaderFooterAndWatermark()
    {
        using (ProgramDriver program = new ProgramDriver())
        {
            UserAuditTrial objAuditTrial = new UserAuditTrial();
            // The static login name is set before each batch, so forty rows belong to alice and
            // one to bob. Filtering on alice must keep bob's row out of the PDF.
            clsDeclaration.LoginName = "alice";
            for (int intRow = 0; intRow < 40; intRow++)
                objAuditTrial.UserAuditTrial_Create("USERS", "user" + intRow, "User Add", string.Empty, "user" + intRow, "batch");
            clsDeclaration.LoginName = "bob";
            objAuditTrial.UserAuditTrial_Create("USERS", "bobs_user", "User Add", string.Empty, "bobs_user", "other");
            if (Directory.Exists(PdfFolder)) Directory.Delete(PdfFolder, true);

            Report_Builder frmReport_Builder = OpenReport(program, "alice");
            Assert.Equal(12F, ProgramDriver.Find(frmReport_Builder, "lblFromDate").Font.Size);
            program.Click(frmReport_Builder, "cmdReport");
            // Polls up to 100 times at 200 ms each, about 20 seconds, until the folder holds a
            // file. This covers a file that is written after Click's own 300 ms pump has ended.
            for (int intWait = 0; intWait < 100 && !(Directory.Exists(PdfFolder) && Directory.GetFiles(PdfFolder).Any()); intWait++)
                ProgramDriver.Pump(200);

            PdfReader objReader = new PdfReader(Directory.GetFiles(PdfFolder).Single());
            // Forty rows plus the header and footer are expected to run onto a second page.
            Assert.True(objReader.NumberOfPages >= 2);
            // GetPageContent returns the raw content stream. Decoding it with the default code
            // page lets the text drawn on the page be searched as a plain string.
            string strFirstPage = Encoding.Default.GetString(objReader.GetPageContent(1));
            foreach (string strText in new[] { "COMPANY NAME", "HEADER NOTE", "USER MANAGEMENT AUDIT REPORT", "FOOTER NOTE", "Page 1 of", "DEMO APPPLICATION", "user0" })
                Assert.Contains(strText, strFirstPage);
            string strAllPages = string.Concat(Enumerable.Range(1, objReader.NumberOfPages).Select(p => Encoding.Default.GetString(objReader.GetPageContent(p))));
            Assert.Contains("user39", strAllPages);
            Assert.DoesNotContain("bobs_user", strAllPages);

            // PRINT SAVES A COPY OF THE REPORT WHERE CHOSEN, THEN CLOSE
            Report_Viewer frmReport_Viewer = Application.OpenForms.OfType<Report_Viewer>().Single();
            Assert.EndsWith(" 3.0.0.0", frmReport_Viewer.Text);
            // Setting SaveAs makes the driver's timer fill in the save dialog that Print opens.
            // Deleting the file first ensures that the byte comparison reads a copy written by
            // this run.
            program.SaveAs = Path.Combine(Path.GetTempPath(), "AuditReportCopy.pdf");
            File.Delete(program.SaveAs);
            program.Click(frmReport_Viewer, "cmdPrint");
            Assert.Equal(File.ReadAllBytes(Directory.GetFiles(PdfFolder).Single()), File.ReadAllBytes(program.SaveAs));
            program.Click(frmReport_Viewer, "cmdClose");
            Assert.Empty(Application.OpenForms.OfType<Report_Viewer>());
        }
    }

    [Fact]
    public void Report_DateFormatWithoutASeparator_StillFormatsTheAuditTime()
    {
        Assert.Equal("20261214102030", GeneralFunctions.FormatDateTime("2026-12-14 10:20:30", "yyyyMMddHHmmss", "DTT"));
    }

    [Fact]
    public void Report_WithNoMatchingRows_SaysNoRecordFound()
    {
        using (ProgramDriver program = new ProgramDriver())
        {
            // A fresh start leaves no audit rows, so any login name finds nothing. The driver
            // answers the message box and records its text for the check below.
            program.Click(OpenReport(program, "nobody"), "cmdReport");
            Assert.Equal("NO RECORD FOUND", program.Messages.Single());
            Assert.Empty(Application.OpenForms.OfType<Report_Viewer>());
        }
    }
}
