/*
 * Draws a letterhead, report title, signature and footer block, and a "Page X of Y" counter onto
 * each page of an iTextSharp PDF by responding to the writer's page events. OnOpenDocument runs
 * first. It fixes the print time and creates the footer template that later events write into.
 * OnEndPage then builds fixed-width tables from row 0 of clsDeclaration.Report_Config_DT and
 * writes them at absolute page positions. The total page count is not known while pages are being
 * written, so each page places the shared FooterTemplate after "Page X of ", and OnCloseDocument
 * fills it once with the final count. When the license value is "NL", OnStartPage also paints a
 * diagonal watermark beneath the page content.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// One instance holds the state for a single document (print time, templates, footer font), and its
/// events read what earlier events stored.
/// </summary>
public class clsPageHeader : PdfPageEventHelper
{
    #region Class Level Variables
    // reference the combined template
    private PdfTemplate HeaderTemplate;
    /// <summary>
    /// Shared placeholder for the total page count. Every page's footer references it, but its text
    /// is written only once at close, so all pages show the same final number.
    /// </summary>
    private PdfTemplate FooterTemplate;
    /// <summary>
    /// Formatted once when the document opens, so every page's footer shows the same print time.
    /// </summary>
    private string PrintTime;
    private string WatermarkText = "DEMO APPPLICATION ";
    private BaseFont objBaseFont;
    /// <summary>
    /// Captured from the writer at open. The page counter text and the template placements are
    /// drawn on it, above the page content.
    /// </summary>
    private PdfContentByte pdfContentByte;

    // Font object used when we are writing the word "Page X of " to the document
    private Font FooterFont;
    GeneralFunctions GeneralFunctions = new GeneralFunctions();
    #endregion

    #region Class Properties
    /// <summary>
    /// Only index 1 (25) is read, as the right-hand offset for the page counter.
    /// </summary>
    private float[] fltPageMargin = new float[4] { 25, 25, 110, 70 };

    public clsPageHeader()
    {
        // Times Roman in CP1252, not embedded; it is used to draw and measure the page counter and
        // is created again in OnOpenDocument.
        objBaseFont = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, false);
    }

    public override void OnStartPage(PdfWriter writer, Document Mydocument)
    {
        // The watermark is drawn only when the license value equals "NL"; any other value leaves
        // the page unmarked.
        if (clsDeclaration.ApplicationLicense == "NL")
        {
            try
            {
                // DirectContentUnder puts the text beneath everything written later on the page,
                // so the report content stays on top of the light-gray watermark.
                PdfContentByte pdfCont = writer.DirectContentUnder;
                BaseFont bf = BaseFont.CreateFont(BaseFont.TIMES_BOLD, BaseFont.CP1252, true);
                pdfCont.BeginText();
                pdfCont.SetColorFill(BaseColor.LightGray);
                pdfCont.SetFontAndSize(bf, 50);
                // The text is centered at (350, 300) points and rotated 45 degrees; this position
                // is fixed and does not follow the page size.
                pdfCont.ShowTextAligned(Element.ALIGN_CENTER, WatermarkText, 350, 300, 45);
                pdfCont.EndText();
            }
            catch (Exception e)
            {
                // Errors go to standard error, and the page continues without a watermark.
                Console.Error.WriteLine(e.Message);
            }
        }
    }
    #endregion

    #region PDFEvents
    public override void OnOpenDocument(PdfWriter writer, Document document)
    {
        try
        {
            // If anything in this block throws, the empty catch leaves PrintTime and both
            // templates unset, and the page events that use them stop inside their own catch
            // blocks.
            PrintTime = GeneralFunctions.FormatDateTime(DateTime.Now.ToString(), clsDeclaration.Report_Config_DT.Rows[0]["DateFormat"].ToString(), "DTT");
            objBaseFont = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, false);
            pdfContentByte = writer.DirectContent;
            HeaderTemplate = pdfContentByte.CreateTemplate(100, 100);
            // A 50x50 point template that receives the total page count in OnCloseDocument.
            FooterTemplate = pdfContentByte.CreateTemplate(50, 50);  //footer template
        }
        catch (System.Exception)
        {
        }
    }

    public override void OnEndPage(PdfWriter writer, Document document)
    {
        try
        {
            #region PDF Main Header PDF
            #region Report Header
            Image mainHeaderImg = null;
            // If Logo\Logo.jpg exists under the startup folder, the header table has two columns
            // (20:80) with the logo on the left; otherwise it has one full-width column.
            if (File.Exists(System.Windows.Forms.Application.StartupPath + @"\Logo\Logo.jpg"))
                mainHeaderImg = Image.GetInstance(Application.StartupPath + @"\Logo\Logo.jpg");
            PdfPTable rTable = null;
            if (mainHeaderImg == null)
            {
                rTable = new PdfPTable(1);
                rTable.SetWidths(new float[] { 100 });
                // WriteSelectedRows needs an absolute TotalWidth. The width is the page width
                // minus 80 and the table is written at x = 40, leaving 40 points on each side; a
                // 595-point-wide page gives a 515-point table.
                rTable.TotalWidth = document.PageSize.Width - 80;
                rTable.WidthPercentage = 100;
            }
            else
            {
                rTable = new PdfPTable(2);
                rTable.SetWidths(new float[] { 20, 80 });
                rTable.TotalWidth = document.PageSize.Width - 80;
                rTable.WidthPercentage = 100;
                PdfPCell logoCell = new PdfPCell();
                logoCell.AddElement(mainHeaderImg);
                logoCell.HorizontalAlignment = Element.ALIGN_CENTER;
                logoCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                // The cell height follows the image: a logo 60 points high gets an 80-point cell.
                logoCell.FixedHeight = mainHeaderImg.Height + 20;
                logoCell.Border = (Rectangle.BOX);
                rTable.AddCell(logoCell);
            }

            Font DataFont;
            Paragraph para = new Paragraph();
            // The company name and the header note share one cell, separated by two line breaks,
            // and each has its own configured font.
            GeneralFunctions.GetFonrDetails(clsDeclaration.Report_Config_DT.Rows[0]["CompanyNameFont"].ToString(), "Black", out DataFont);
            Phrase phrCompany = new Phrase(clsDeclaration.Report_Config_DT.Rows[0]["CompanyName"].ToString(), DataFont);
            para.Add(phrCompany);

            GeneralFunctions.GetFonrDetails(clsDeclaration.Report_Config_DT.Rows[0]["HeaderFont"].ToString(), "Black", out DataFont);
            Phrase phrAddress1Cont = new Phrase(clsDeclaration.Report_Config_DT.Rows[0]["HeaderNote"].ToString(), DataFont );
            para.Add(new Chunk(System.Environment.NewLine));
            para.Add(new Chunk(System.Environment.NewLine));
            para.Add(phrAddress1Cont);

            PdfPCell logoAddressCell = new PdfPCell(para);
            logoAddressCell.HorizontalAlignment = Element.ALIGN_CENTER;
            logoAddressCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            // This cell fills the remaining column: the only column when there is no logo, or the
            // 80% column when there is one.
            rTable.AddCell(logoAddressCell);
            // The header's top edge is 10 points below the page top, and the report name below
            // starts 80 points below the top. Both positions are absolute and do not depend on how
            // tall the header table turns out.
            rTable.WriteSelectedRows(0, -1, 40, document.PageSize.Height - 10, writer.DirectContent);
            #endregion

            #region Report Name
            rTable = new PdfPTable(1);
            rTable.SetWidths(new float[] { 100 });
            rTable.TotalWidth = document.PageSize.Width - 80;
            rTable.WidthPercentage = 100;

            GeneralFunctions.GetFonrDetails(clsDeclaration.Report_Config_DT.Rows[0]["ReportNameFont"].ToString(), "Black", out DataFont);
            rTable.AddCell(GeneralFunctions.SetCellText(clsDeclaration.Report_Config_DT.Rows[0]["ReportName"].ToString(), "C", DataFont, null, 0, 0, Rectangle.NO_BORDER, false, 0, 0, 2));
            rTable.WriteSelectedRows(0, -1, 40, document.PageSize.Height - 80, writer.DirectContent);
            #endregion

            #endregion


            #region PDF Main Footer Config
            GeneralFunctions.GetFonrDetails(clsDeclaration.Report_Config_DT.Rows[0]["ContentCellFont"].ToString(), "Black", out DataFont);
            rTable = new PdfPTable(2);
            rTable.SetWidths(new float[] { 75, 25 });
            rTable.TotalWidth = document.PageSize.Width - 80;
            rTable.WidthPercentage = 100;
            // The "0"/"1" flags choose the signature line: verified only, approved only, or both.
            // Any other combination adds no signature cell, so the footer note becomes the first
            // cell of the table.
            if (clsDeclaration.Report_Config_DT.Rows[0]["ApprovedBy"].ToString() == "0" && clsDeclaration.Report_Config_DT.Rows[0]["VerifiedBy"].ToString() == "1")
                rTable.AddCell(GeneralFunctions.SetCellText("Verified By: -_______________________________", "L", DataFont, null, 0, 2, Rectangle.NO_BORDER, false, 0, 0, 8));
            else if (clsDeclaration.Report_Config_DT.Rows[0]["ApprovedBy"].ToString() == "1" && clsDeclaration.Report_Config_DT.Rows[0]["VerifiedBy"].ToString() == "0")
                rTable.AddCell(GeneralFunctions.SetCellText("Approved By: -_______________________________", "L", DataFont, null, 0, 2, Rectangle.NO_BORDER, false, 0, 0, 8));
            else if (clsDeclaration.Report_Config_DT.Rows[0]["ApprovedBy"].ToString() == "1" && clsDeclaration.Report_Config_DT.Rows[0]["VerifiedBy"].ToString() == "1")
                rTable.AddCell(GeneralFunctions.SetCellText("Verified By: -_______________________________          Approved By: -_______________________________", "L", DataFont, null, 0, 2, Rectangle.NO_BORDER, false, 0, 0, 8));

            GeneralFunctions.GetFonrDetails(clsDeclaration.Report_Config_DT.Rows[0]["FooterFont"].ToString(), "Black", out DataFont);
            rTable.AddCell(GeneralFunctions.SetCellText(clsDeclaration.Report_Config_DT.Rows[0]["FooterNote"].ToString(), "L", DataFont, null, 0, 2, Rectangle.TOP_BORDER, false, 0, 0, 10));
            rTable.AddCell(GeneralFunctions.SetCellText("Print DateTime:- " + PrintTime, "L", DataFont, null, 0, 1, Rectangle.NO_BORDER, false, 0, 0, 5));
            rTable.AddCell(GeneralFunctions.SetCellText("", "L", DataFont, null, 0, 1, Rectangle.TOP_BORDER, false, 0, 0, 5));
            // The footer block's top edge sits 120 points above the page bottom.
            rTable.WriteSelectedRows(0, -1, 40, document.PageSize.GetBottom(120), writer.DirectContent);
            try
            {
                #region  Page Number
                GeneralFunctions.GetFonrDetails(clsDeclaration.Report_Config_DT.Rows[0]["FooterFont"].ToString(), "Black", out DataFont);
                float fltRightOffset = fltPageMargin[1];
                pdfContentByte.BeginText();
                FooterFont = new Font(objBaseFont, DataFont.Size, DataFont.Style);
                pdfContentByte.SetFontAndSize(FooterFont.BaseFont == null ? objBaseFont : FooterFont.BaseFont, FooterFont.Size);
                // The text starts 105 points (25 + 80) left of the right page edge and 55 points
                // above the bottom; on a 595-point-wide page that is x = 490.
                pdfContentByte.SetTextMatrix(document.PageSize.GetRight(fltRightOffset + 80), document.PageSize.GetBottom(55));
                pdfContentByte.ShowText("Page " + writer.PageNumber + " of ");
                pdfContentByte.EndText();
                // This measures the exact string just shown, with the same font and size, so the
                // template lands 5 points after it. If "Page 3 of " measures W points, the
                // template goes at 490 + W + 5.
                float fltPageTextWidth = objBaseFont.GetWidthPoint(("Page " + (writer.PageNumber) + " of "), DataFont.Size);  // total page text width
                pdfContentByte.AddTemplate(FooterTemplate, document.PageSize.GetRight(fltRightOffset + 80) + fltPageTextWidth + 5, document.PageSize.GetBottom(55));
                pdfContentByte.Stroke();
                #endregion
            }
            catch (System.Exception)
            {
            }

            #endregion

        }
        catch (System.Exception)
        {
        }
    }


    /// <summary>
    /// Runs after the last page is finished. Writing into FooterTemplate here changes every page
    /// that placed it. It relies on FooterFont having been set by OnEndPage.
    /// </summary>
    public override void OnCloseDocument(PdfWriter writer, Document document)
    {
        try
        {
            base.OnCloseDocument(writer, document);
            FooterTemplate.BeginText();
            // Falls back to the class base font when the footer font has none.
            if (FooterFont.BaseFont != null)
                FooterTemplate.SetFontAndSize(FooterFont.BaseFont, FooterFont.Size);
            else
                FooterTemplate.SetFontAndSize(objBaseFont, FooterFont.Size);
            // The code writes PageNumber minus one: if the writer reports 6 at this point, every
            // footer reads "Page n of 5".
            FooterTemplate.ShowText((writer.PageNumber - 1).ToString());
            FooterTemplate.EndText();
        }
        catch (System.Exception)
        {
        }
    }
    #endregion
}
