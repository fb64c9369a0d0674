/*
 * Builds a landscape A4 PDF of the user audit trail from the rows of clsDeclaration.Report_DT,
 * saves it in a PdfReport folder under the startup path and shows it in the embedded browser. The
 * designer starts tmrLoad enabled, so after Load has added the please-wait control, the first tick
 * runs CreatePDF once. CreatePDF sets pdfPath and pdfDocument, which User_Audit_Trail and
 * BlankTable then use for page size, and which the print handler uses to copy the file.
 * Table-building failures end as a one-cell message table, so the document still gets content.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace User_Management_3_0
{
	public partial class Report_Viewer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created in Load and later shown or hidden by the timer tick and by CreatePDF's error
		/// paths, so Load must run before the tick.
		/// </summary>
		private System.Windows.Forms.UserControl frmWait;
		Functions Functions = new Functions();
		GeneralFunctions GeneralFunctions = new GeneralFunctions();
		/// <summary>
		/// Stays null until CreatePDF builds it; User_Audit_Trail and BlankTable read its PageSize,
		/// so they are only called after that point.
		/// </summary>
		iTextSharp.text.Document pdfDocument = null;
		public Report_Viewer()
		{
			InitializeComponent();
		}

		// Form Load Event of Report_Viewer
		private void Report_Viewer_Load(object sender, EventArgs e)
		{
			// Display please Wait Window
			frmWait = Functions.AddPleaseWaitControl(this);
			// The caption is the assembly title plus the product version of the running assembly's
			// file; message boxes below prefix their captions with it.
			this.Text = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttribute<System.Reflection.AssemblyTitleAttribute>().Title + " " + System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).ProductVersion;
		}

		// Actual Creation of PDF Document is done in CreatePDF() Sub Routine
		private string pdfPath = string.Empty;
		/// <summary>
		/// The Document constructor takes these as left, right, top, bottom, so 110 and 120 end up
		/// as the top and bottom margins; BlankTable subtracts the first two (25 + 25) from the
		/// page width.
		/// </summary>
		private float[] fltPageMargin = new float[] { 25, 25, 110, 120 };        // Left Top Right Bottom
		private iTextSharp.text.Font BlankTableFont = new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
		private System.Drawing.Color BgBackColor = System.Drawing.ColorTranslator.FromHtml("LightGray");
		private System.Windows.Forms.WebBrowser objWebBrowser = new System.Windows.Forms.WebBrowser();
		private void tmrLoad_Tick(object sender, EventArgs e)
		{
			// Switching the timer off first makes the report build once; left on, each tick would
			// rebuild and reload the PDF.
			tmrLoad.Enabled = false;
			Functions.DisplayPleaseWaitControl(frmWait, true);
			Functions.Delay(5);
			CreatePDF();
			Functions.DisplayPleaseWaitControl(frmWait, false);
		}
		private void CreatePDF()
		{
			System.DateTime dtcurr = System.DateTime.Now;
			// The name follows the pattern yyyyMMdd_HHmmss.pdf, so two reports made in the same
			// second get the same path.
			pdfPath = Application.StartupPath + "\\PdfReport\\" + dtcurr.ToString("yyyyMMdd") + "_" + dtcurr.ToString("HHmmss") + ".pdf";

			// Create PdfReport folder if it does not exist
			try
			{
				if (!System.IO.Directory.Exists(Application.StartupPath + "\\PdfReport"))
				{
					System.IO.Directory.CreateDirectory(Application.StartupPath + "\\PdfReport");
				}
			}
			catch (Exception ex)
			{
				// Without the folder nothing can be written, so the method stops here.
				MessageBox.Show(ex.Message, this.Text + ":- Directory Creation", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Every top-level file is deleted; if one cannot be (for example a report still held
			// open), the loop stops and the rest stay.
			try
			{
				// Delete all files from PdfReport
				foreach (string file in System.IO.Directory.GetFiles(Application.StartupPath + "\\PdfReport\\", "*.*", SearchOption.TopDirectoryOnly))
					System.IO.File.Delete(file);
			}
			catch
			{
				// Suffix pdfPath with random number if file is being used
				Random rand = new Random();
				int randomNumber = rand.Next(1, 100);
				// Random.Next(1, 100) gives 1 to 99; with 42 the name becomes ..._HHmmss421.pdf,
				// avoiding the locked older file.
				pdfPath = pdfPath.Replace(".pdf", Convert.ToString(randomNumber) + "1" + ".pdf");
			}

			// A4 rotated to landscape; in points its width is 842, which the table widths below
			// are derived from.
			pdfDocument = new iTextSharp.text.Document(PageSize.A4.Rotate(), fltPageMargin[0], fltPageMargin[1], fltPageMargin[2], fltPageMargin[3]);
			// FileMode.Create overwrites a file of the same name; the writer streams into fs, so
			// the document must be closed before this block disposes it.
			using (var fs = new FileStream(pdfPath, FileMode.Create))
			{
				try
				{
					iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(pdfDocument, fs);

					// Trigger Class for Adding Header Details
					clsPageHeader hdr = new clsPageHeader();
					// Registered before Open so the header handler also receives the first page's
					// events.
					writer.PageEvent = hdr;

					// Open Document for Writing
					pdfDocument.Open();

					pdfDocument.Add(User_Audit_Trail());
					// Closing writes the remaining content and the PDF trailer into the still-open
					// stream.
					pdfDocument.Close();
				}
				catch (Exception ex)
				{
					Functions.DisplayPleaseWaitControl(frmWait, false);
					MessageBox.Show(ex.Message, this.Text + ":- FileStream", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Returning skips the navigation, so a failed build is not shown.
					return;
				}
			}
			try
			{
				if (System.IO.File.Exists(pdfPath))
				{
					pdfBrowser.SuspendLayout();
					// The fragment asks the PDF viewer to hide its toolbar and navigation panes;
					// whether it does depends on the viewer.
					pdfBrowser.Navigate(pdfPath + "#toolbar=0&navpanes=0");
				}
			}
			catch (Exception ex)
			{
				Functions.DisplayPleaseWaitControl(frmWait, false);
				MessageBox.Show(ex.Message, this.Text + ":- FileOpen", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private PdfPTable User_Audit_Trail()
		{
			try
			{
				// On landscape A4: 842 - 80 = 762 points.
				float totWidth = pdfDocument.PageSize.Width - 80;
				// With LockedWidth true, TotalWidth sets the table width and WidthPercentage has
				// no effect.
				PdfPTable objPDFTable = new PdfPTable(8)
				{
					TotalWidth = pdfDocument.PageSize.Width - 80,
					WidthPercentage = 90f,
					HorizontalAlignment = Element.ALIGN_CENTER,
					LockedWidth = true
				};

				objPDFTable.DefaultCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
				// The first row, the eight headings added next, is repeated at the top of each
				// page the table runs onto.
				objPDFTable.HeaderRows = 1;
				// Four columns at 15% and four at 10% add up to the full width: 114.3 and 76.2
				// points on a 762-point table.
				objPDFTable.SetWidths(new float[] { (float)(totWidth * 0.15), (float)(totWidth * 0.10), (float)(totWidth * 0.10), (float)(totWidth * 0.15), (float)(totWidth * 0.15), (float)(totWidth * 0.10), (float)(totWidth * 0.10), (float)(totWidth * 0.15) });
				iTextSharp.text.Font hdrFont;
				// Needs Report_Config_DT to have a first row; if it is missing, the outer catch
				// returns the blank table instead.
				this.GeneralFunctions.GetFonrDetails(clsDeclaration.Report_Config_DT.Rows[0]["HeaderCellFont"].ToString(), "Black", out hdrFont);
				objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText("Date & Time", "C", hdrFont, new BaseColor(this.BgBackColor.R, this.BgBackColor.G, this.BgBackColor.B), 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
				objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText("Login Name", "C", hdrFont, new BaseColor(this.BgBackColor.R, this.BgBackColor.G, this.BgBackColor.B), 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
				objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText("Form Name", "C", hdrFont, new BaseColor(this.BgBackColor.R, this.BgBackColor.G, this.BgBackColor.B), 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
				objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText("Record Name", "C", hdrFont, new BaseColor(this.BgBackColor.R, this.BgBackColor.G, this.BgBackColor.B), 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
				objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText("Parameter", "C", hdrFont, new BaseColor(this.BgBackColor.R, this.BgBackColor.G, this.BgBackColor.B), 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
				objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText("Old Value", "C", hdrFont, new BaseColor(this.BgBackColor.R, this.BgBackColor.G, this.BgBackColor.B), 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
				objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText("New Value", "C", hdrFont, new BaseColor(this.BgBackColor.R, this.BgBackColor.G, this.BgBackColor.B), 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
				objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText("Comments", "C", hdrFont, new BaseColor(this.BgBackColor.R, this.BgBackColor.G, this.BgBackColor.B), 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
				iTextSharp.text.Font ctntFont;
				this.GeneralFunctions.GetFonrDetails(clsDeclaration.Report_Config_DT.Rows[0]["ContentCellFont"].ToString(), "Black", out ctntFont);
				// Each data row adds exactly eight cells, one per heading, so rows line up with
				// the column order above.
				foreach (DataRow dr in clsDeclaration.Report_DT.Rows)
				{
					try
					{
						objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText(GeneralFunctions.FormatDateTime(dr["LogDateTime"].ToString(), clsDeclaration.Report_Config_DT.Rows[0]["DateFormat"].ToString(), "DTT"), "C", ctntFont, null, 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
						objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText(dr["LoginName"].ToString(), "L", ctntFont, null, 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
						objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText(dr["FormName"].ToString(), "L", ctntFont, null, 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
						objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText(dr["RecordName"].ToString(), "L", ctntFont, null, 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
						objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText(dr["Parameter"].ToString(), "L", ctntFont, null, 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
						objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText(dr["OldValue"].ToString(), "L", ctntFont, null, 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
						objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText(dr["NewValue"].ToString(), "L", ctntFont, null, 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
						objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText(dr["UserComments"].ToString(), "L", ctntFont, null, 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
					}
					catch (Exception ex)
					{
						// The cells of this row already added are made up to a whole row first, so
						// the error row below keeps the later rows in their columns. If
						// FormatDateTime throws here again, the outer catch replaces the whole
						// table with the blank table.
						objPDFTable.CompleteRow();
						objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText(GeneralFunctions.FormatDateTime(dr["LogDateTime"].ToString(), clsDeclaration.Report_Config_DT.Rows[0]["DateFormat"].ToString(), "DTT"), "C", ctntFont, null, 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
						objPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText(ex.Message, "C", ctntFont, null, 0, 7, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)));
					}
				}
				return objPDFTable;
			}
			catch (Exception ex)
			{
				// Reached on failures outside the per-row catch, such as a missing config column,
				// so CreatePDF still has a table to add.
				return BlankTable("User_Audit_Trail:- " + ex.Message);
			}
		}
		private PdfPTable BlankTable(string BlankTableText)
		{
			// Blank Table Containing only one row
			PdfPTable ObjPDFTable = new PdfPTable(new float[] { 100 });
			// 842 - 25 - 25 = 792 points on landscape A4, locked so the percentage is ignored.
			ObjPDFTable.TotalWidth = pdfDocument.PageSize.Width - fltPageMargin[0] - fltPageMargin[1];
			ObjPDFTable.WidthPercentage = 90;
			ObjPDFTable.HorizontalAlignment = Element.ALIGN_LEFT;
			ObjPDFTable.LockedWidth = true;
			ObjPDFTable.DefaultCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
			// The single cell is held to a height of 50 points whatever the message length.
			ObjPDFTable.AddCell(new PdfPCell(this.GeneralFunctions.SetCellText(BlankTableText, "C", BlankTableFont, null, 0, 0, iTextSharp.text.Rectangle.BOX, false, 0, 0, 2)) { FixedHeight = 50 });
			return ObjPDFTable;
		}
		/// <summary>
		/// Turns a font string such as "Arial, 9.75pt" plus an HTML colour name into an iText font,
		/// falling back to Arial 9.75pt.
		/// </summary>
		public iTextSharp.text.Font GetFonts(string strFontDetails, string strFontColor)
		{
			FontConverter fontConverter = new FontConverter();
			iTextSharp.text.Font objFont = null;
			// The converter gives a drawing font, whose name, size and style make the PDF font.
			System.Drawing.Font drwFont;
			Color FontColor = Color.Black;
			try
			{
				// If the colour is invalid this throws before FontColor changes, so the catch
				// yields Arial 9.75pt in black and the given font string is dropped too.
				FontColor = ColorTranslator.FromHtml(strFontColor);
				if (CheckFonts(strFontDetails))
					drwFont = fontConverter.ConvertFromString(strFontDetails) as System.Drawing.Font;
				else
				{
					strFontDetails = "Arial, 9.75pt";
					drwFont = fontConverter.ConvertFromString(strFontDetails) as System.Drawing.Font;
				}
			}
			catch
			{
				strFontDetails = "Arial, 9.75pt";
				drwFont = fontConverter.ConvertFromString(strFontDetails) as System.Drawing.Font;
			}
			// The System.Drawing style flags (Bold 1, Italic 2, Underline 4, Strikeout 8) match
			// iText's style bits, so the cast carries the style over.
			objFont = FontFactory.GetFont(drwFont.Name, drwFont.SizeInPoints, (int)drwFont.Style, new BaseColor(FontColor.R, FontColor.G, FontColor.B));
			return objFont;
		}
		/// <summary>
		/// Returns true only when FontConverter can parse the string; the parsed font is thrown
		/// away.
		/// </summary>
		public bool CheckFonts(string strFontDetails)
		{
			FontConverter fontConverter = new System.Drawing.FontConverter();
			try
			{
				fontConverter.ConvertFromString(strFontDetails);
				return true;
			}
			catch
			{
				return false;
			}
		}
		private void cmdClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void cmdPrint_Click(object sender, EventArgs e)
		{
			try
			{
				// On Mono the browser control lacks this dialog and throws
				// NotImplementedException, which the catch below handles.
				pdfBrowser.ShowSaveAsDialog();
			}
			catch (NotImplementedException)
			{
				// Where the browser control has no save-as dialog (Mono), the report's file is saved as from here
				using (SaveFileDialog dlgSave = new SaveFileDialog { Filter = "PDF Files|*.pdf", FileName = pdfPath.Substring(pdfPath.LastIndexOf("\\") + 1) })
					if (dlgSave.ShowDialog(this) == DialogResult.OK)
						File.Copy(pdfPath, dlgSave.FileName, true);
			}
		}
	}
}
