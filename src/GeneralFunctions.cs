/*
 * Builds PDF table cells with iTextSharp, appends timestamped lines to text log files, and turns
 * date values into fixed-width strings. GetFonrDetails turns a comma-separated font description
 * and an HTML colour into a font that can then be passed to SetCellText. The date methods pad
 * every part through MakeString. FormatDateTime first rebuilds the value as parsable text, then
 * applies the caller's format. Logging and path lookup swallow their own errors, so callers never
 * see an exception from them.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
public class GeneralFunctions
{
	/// <summary>
	/// Every call to the instance method WriteToFile appends to this fixed file.
	/// </summary>
	private string Filepath = "C:\\ServiceLogIIS.txt";
	
	/// <summary>
	/// strFont is read as name, size and style separated by commas; for example "Arial,10pt,Bold"
	/// gives 10-point bold Arial. The size part at index 1 is required: unlike the style, it is
	/// read without a length check, and the text left after removing "pt" is parsed with the
	/// current culture.
	/// </summary>
	public void GetFonrDetails(string strFont, string strFontColor, out iTextSharp.text.Font objFont)
	{
		string[] fontproperties = strFont.Split(new char[]
		{
			','
		});
		int iFontStyle = iTextSharp.text.Font.NORMAL;
		if (fontproperties != null && fontproperties.Length >= 3)
		{
			if (fontproperties[2].Contains("Bold"))
			{
				// Only the third part is checked for "Bold".
				iFontStyle = iTextSharp.text.Font.BOLD;
			}
		}
		float fltFontSize = System.Convert.ToSingle(System.Convert.ToDouble(fontproperties[1].Replace("pt", string.Empty)));
		// FromHtml accepts forms such as "#FF0000" or a known colour name; only red, green and
		// blue reach the font, so any alpha is dropped.
		Color objColor = ColorTranslator.FromHtml(strFontColor);
		objFont = FontFactory.GetFont(fontproperties[0], fltFontSize, iFontStyle, new BaseColor(objColor.R, objColor.G, objColor.B));
	}
	
	/// <summary>
	/// CellBorder BOX draws all four sides; spans and height apply only when above 1 and above 0.
	/// </summary>
	public PdfPCell SetCellText(string strData, string strAligment, iTextSharp.text.Font ftFont, BaseColor BackgroundColor, int rowSpan = 0, int colSpan = 0, int CellBorder = iTextSharp.text.Rectangle.BOX, bool FontBold = false, int UnderLine = 0, int CellHeight = 0, int CellPadding = 2)
	{
		PdfPCell result;
		try
		{
			iTextSharp.text.Font font = ftFont;
			// A replacement font takes only the base font and size from ftFont, so ftFont's colour
			// is not passed to it.
			if (FontBold && UnderLine == 0)
			{
				// Other UnderLine values leave the font unchanged.
				font = new iTextSharp.text.Font(ftFont.BaseFont, ftFont.Size, iTextSharp.text.Font.BOLD);
			}
			else if (FontBold && UnderLine == 1)
			{
				font = new iTextSharp.text.Font(ftFont.BaseFont, ftFont.Size, iTextSharp.text.Font.BOLD | iTextSharp.text.Font.UNDERLINE);
			}
			else if (!FontBold && UnderLine == 1)
			{
				font = new iTextSharp.text.Font(ftFont.BaseFont, ftFont.Size, iTextSharp.text.Font.UNDERLINE);
			}
			PdfPCell cell = new PdfPCell(new Phrase(strData, font));
			if (strAligment == "C")
			{
				// Any other letter keeps the default alignment.
				cell.HorizontalAlignment = Element.ALIGN_CENTER;
			}
			else if (strAligment == "L")
			{
				cell.HorizontalAlignment = Element.ALIGN_LEFT;
			}
			else if (strAligment == "R")
			{
				cell.HorizontalAlignment = Element.ALIGN_RIGHT;
			}
			if (colSpan > 1)
			{
				cell.Colspan = colSpan;
			}
			if (rowSpan > 1)
			{
				cell.Rowspan = rowSpan;
			}
			if (CellHeight > 0)
			{
				cell.FixedHeight = CellHeight;
			}
			if (BackgroundColor != null)
			{
				cell.BackgroundColor = BackgroundColor;
			}
			cell.Border = CellBorder;
			cell.Padding = CellPadding;
			cell.VerticalAlignment = Element.ALIGN_MIDDLE;
			result = cell;
		}
		catch (Exception e)
		{
			PdfPCell cell2 = new PdfPCell();
			iTextSharp.text.Chunk chunk = new iTextSharp.text.Chunk(e.Message, ftFont);
			chunk.SetTextRise(1f);
			cell2.Border = CellBorder;
			cell2.PaddingTop = 0f;
			cell2.PaddingBottom = 0f;
			cell2.HorizontalAlignment = 1;
			cell2.AddElement(chunk);
			result = cell2;
		}
		return result;
	}

	/// <summary>
	/// Opens the file in append mode on each call, so lines build up across runs; any error, such
	/// as no write access, is ignored and that line is lost.
	/// </summary>
	public void WriteToFile(string text)
	{
		try
		{
			using (StreamWriter writer = new StreamWriter(Filepath, true))
			{
				// {0} in text stands for the timestamp; other braces in the message are written as they are.
				writer.WriteLine(text.Replace("{0}", DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt")));
				writer.Close();
			}
		}
		catch
		{

		}
	}

	public static void Write_Log_Text(string text, string FileSuffix = "")
	{
		string FilePath = string.Empty;

		// An empty suffix uses the base log name; any other suffix goes before ".txt", so "SQL"
		// gives UM_3_0_SQL.txt.
		if (FileSuffix != string.Empty)
		{
			FilePath = "C:\\UM_3_0_" + FileSuffix + ".txt";
		}else
		{
			FilePath = "C:\\UM_3_0.txt";
		}
		
		try
		{
			using (StreamWriter writer = new StreamWriter(FilePath, true))
			{
				writer.WriteLine(text.Replace("{0}", DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt")));
				writer.Close();
			}
		}
		catch
		{
			
		}
	}

	/// <summary>
	/// clsSQLite builds its database paths on this folder. If the lookup throws, the message is
	/// logged and an empty string comes back, so those paths then start at "\".
	/// </summary>
	public static string Application_Path()
	{
		try
		{
			return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
		}
		catch(Exception ex)
		{
			Write_Log_Text("Application_Path:- " + ex.Message, "");
		    return string.Empty;
		}
	}

	/// <summary>
	/// Gives "yyyy-MM-dd HH:mm:ss" with a 24-hour clock; month 3, hour 9 and second 7 appear as
	/// "03", "09" and "07". Null gives null. A value that cannot be parsed becomes the current time
	/// instead of an error.
	/// </summary>
	public static string TranslateDateTime(object strValue)
	{
		string returnValue = null;

		if (strValue != null)
			returnValue = strValue.ToString();
		if (strValue != null)
		{
			DateTime objDate;
			try
			{
				objDate = Convert.ToDateTime(strValue);
			}
			catch
			{
				objDate = DateTime.Now;
			}
			returnValue = objDate.Year.ToString() + "-" + MakeString(objDate.Month.ToString(), 2) + "-" + MakeString(objDate.Day.ToString(), 2) + " " + MakeString(objDate.Hour.ToString(), 2) + ":" + MakeString(objDate.Minute.ToString(), 2) + ":" + MakeString(objDate.Second.ToString(), 2);
		}
		return returnValue;
	}
	
	/// <summary>
	/// Adds zeros on the left until the text is intLength long; ("7", 2) gives "07", while ("123",
	/// 2) stays "123".
	/// </summary>
	public static string MakeString(string strString, int intLength)
	{
		for (int i = strString.Length; i <= intLength - 1; i++)
		{
			strString = "0" + strString;
		}
		return strString;
	}
	
	/// <summary>
	/// Uses the same parsing and current-time fallback as TranslateDateTime, but returns only
	/// "yyyy-MM-dd".
	/// </summary>
	public static string TranslateDate(object strValue)
	{
		string returnValue = null;

		if (strValue != null)
			returnValue = strValue.ToString();
		if (strValue != null)
		{
			DateTime objDate;
			try
			{
				objDate = Convert.ToDateTime(strValue);
			}
			catch
			{
				objDate = DateTime.Now;
			}
			returnValue = objDate.Year.ToString() + "-" + MakeString(objDate.Month.ToString(), 2) + "-" + MakeString(objDate.Day.ToString(), 2);
		}
		return returnValue;
	}
	
	/// <summary>
	/// strType picks the parts: "DT" date, "TT" time, "DTT" both; "DTS" builds both but formats in
	/// the last branch. The rebuilt text is parsed again and formatted with strDateFormat under the
	/// invariant culture. Any error returns strValue.ToString() as it is.
	/// </summary>
	public static string FormatDateTime(object strValue, string strDateFormat = "", string strType = "DTT")
	{
		try
		{
			string strActDate = string.Empty;
			string strActTime = string.Empty;
			string retStr = string.Empty;
			// A format without a separator still rebuilds the date as yyyy-MM-dd, which parses back.
			string strdtSeprator = "-";
			if (strValue == null)
			{
				return null;
			}
			DateTime objTmp = Convert.ToDateTime(strValue);
			// The separator is the first of "/", "-", "." or " " found in the format, checked in
			// that order.
			if (strDateFormat.Contains("/"))
			{
				strdtSeprator = "/";
			}
			else if (strDateFormat.Contains("-"))
			{
				strdtSeprator = "-";
			}
			else if (strDateFormat.Contains("."))
			{
				strdtSeprator = ".";
			}
			else if (strDateFormat.Contains(" "))
			{
				strdtSeprator = " ";
			}
			if (strType == "DT" | strType == "DTT" | strType == "DTS")
			{
				strActDate = string.Concat(new string[]
				{
					objTmp.Year.ToString(),
					strdtSeprator,
					MakeString(objTmp.Month.ToString(), 2),
					strdtSeprator,
					MakeString(objTmp.Day.ToString(), 2)
				});
			}
			if (strType == "TT" | strType == "DTT" | strType == "DTS")
			{
				strActTime = string.Concat(new string[]
				{
					MakeString(objTmp.Hour.ToString(), 2),
					":",
					MakeString(objTmp.Minute.ToString(), 2),
					":",
					MakeString(objTmp.Second.ToString(), 2)
				});
			}
			if (strType == "DTT" || strType == "DT")
			{
				if (strType == "DTT")
				{
					retStr = Convert.ToDateTime(strActDate + " " + strActTime).ToString(strDateFormat, System.Globalization.CultureInfo.InvariantCulture);
				}
				else if (strType == "DT")
				{
					// With "DT" the time text stays empty, so the parsed value falls at midnight.
					retStr = Convert.ToDateTime(strActDate).ToString(strDateFormat, System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			else if (strType == "TT")
			{
				// Time formats must match exactly. The lowercase hh forms add AM/PM, so "hh:mm"
				// turns 14:05 into "02:05 PM". Any other format falls back to "HH:mm:ss".
				if (strDateFormat == "HH:mm:ss")
				{
					strActTime = Convert.ToDateTime(strActTime).ToString("HH:mm:ss");
				}
				else if (strDateFormat == "HH:mm")
				{
					strActTime = Convert.ToDateTime(strActTime).ToString("HH:mm");
				}
				else if (strDateFormat == "hh:mm:ss")
				{
					strActTime = Convert.ToDateTime(strActTime).ToString("hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);
				}
				else if (strDateFormat == "hh:mm")
				{
					strActTime = Convert.ToDateTime(strActTime).ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
				}
				else if (strDateFormat == "HHmm")
				{
					strActTime = Convert.ToDateTime(strActTime).ToString("HHmm", System.Globalization.CultureInfo.InvariantCulture);
				}
				else if (strDateFormat == "HHmmss")
				{
					strActTime = Convert.ToDateTime(strActTime).ToString("HHmmss", System.Globalization.CultureInfo.InvariantCulture);
				}
				else if (strDateFormat == "hhmm")
				{
					strActTime = Convert.ToDateTime(strActTime).ToString("hhmm tt", System.Globalization.CultureInfo.InvariantCulture);
				}
				else if (strDateFormat == "hhmmss")
				{
					strActTime = Convert.ToDateTime(strActTime).ToString("hhmmss tt", System.Globalization.CultureInfo.InvariantCulture);
				}
				else
				{
					strActTime = Convert.ToDateTime(strActTime).ToString("HH:mm:ss");
				}
				retStr = strActTime;
			}
			else
			{
				// An unlisted strType leaves both parts empty, so parsing " " fails and the catch
				// returns the raw value.
				retStr = Convert.ToDateTime(strActDate + " " + strActTime).ToString(strDateFormat, System.Globalization.CultureInfo.InvariantCulture);
			}
			return retStr;
		}
		catch
		{
			return strValue.ToString();
		}
	}
	
	/// <summary>
	/// Trims the text and doubles each single quote for use inside a SQL string literal, so " it's
	/// " becomes "it''s".
	/// </summary>
	public static string ReplaceStr1(string str)
	{
		return str.Trim().Replace("'", "''");
	}
}
