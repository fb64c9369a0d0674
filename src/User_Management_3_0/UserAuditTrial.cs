/*
 * Writes one audit entry for a user action into whichever store
 * clsDeclaration.Destination_Selected names, and can also hash a string with SHA-1.
 * UserAuditTrial_Create compares that setting with the names of clsDeclaration.Destination members
 * one after another. The matching branch builds literal SQL text, runs it through clsSQLite or
 * clsSQL, and returns at once, so a call writes to at most one destination. The branches that
 * write MsArcLong or CL_TRAILDATA first read the newest existing row to get the next counter and
 * some context values, so that read must come before their insert.
 */
namespace User_Management_3_0
{
    /// <summary>
    /// Keeps helper objects and scratch fields for each instance. exception and strTemp are
    /// overwritten on every call, so their values only mean something during the current call.
    /// </summary>
    public class UserAuditTrial
    {
        /// <summary>
        /// Supplies ReplaceStr1, which is applied to most text values spliced into the SQL, and
        /// TranslateDateTime, which gives the timestamp for the built-in database.
        /// </summary>
        GeneralFunctions GeneralFunctions = new GeneralFunctions();
        /// <summary>
        /// Used only by the built-in database branch.
        /// </summary>
        clsSQLite clsSQLite = new clsSQLite();
        /// <summary>
        /// Used by every branch except the built-in one, both for the reads that find the next
        /// counter and for the inserts.
        /// </summary>
        clsSQL clsSQL = new clsSQL();

        /// <summary>
        /// Gets each database call's error through its out parameter. A non-null value after a call
        /// makes the method return that error's message.
        /// </summary>
        System.Exception exception = null;

        /// <summary>
        /// Scratch buffer for the message text being built. Each branch that reads it assigns it
        /// first, so nothing carries over from a previous call.
        /// </summary>
        string strTemp = string.Empty;

        /// <summary>
        /// A one-character string holding the character with code 0. It is stripped from values
        /// copied out of the newest CL_TRAILDATA row before they are inserted again.
        /// </summary>
        string vbNullChar = System.Convert.ToChar(0).ToString();

        /// <summary>
        /// Returns an empty string when the entry is written, and also when Destination_Selected
        /// matches no branch, so callers can't tell those two cases apart. It returns the
        /// exception's message when a read or insert fails. The login name comes from
        /// clsDeclaration rather than from a parameter, and strFormName is stored only by the
        /// built-in database branch.
        /// </summary>
        public string UserAuditTrial_Create(string strFormName, string strRecordName, string strParameter, string strOldValue, string strNewValue, string Comments)
        {
            string strQuery = string.Empty;

            //  Built In Database --------------------------------------------- >

            if (clsDeclaration.Destination.UMA_DB.ToString() == clsDeclaration.Destination_Selected)
            {
                strQuery = @" INSERT INTO UserAuditTrail(LogDateTime,LoginName,FormName,RecordName,Parameter,OldValue,NewValue,UserComments) ";


                // The timestamp is local time passed through TranslateDateTime. Unlike the other
                // branches, no intOffset is added here.
                strQuery = strQuery + System.Environment.NewLine + @" VALUES ('" + GeneralFunctions.TranslateDateTime(System.DateTime.Now) + "','" + GeneralFunctions.ReplaceStr1(clsDeclaration.LoginName) + "'";
                // Record name, parameter, old and new values and comments are trimmed before use,
                // so a null among them throws NullReferenceException before anything is written.
                // The form name is not trimmed.
                strQuery = strQuery + @",'" + GeneralFunctions.ReplaceStr1(strFormName) + "','" + GeneralFunctions.ReplaceStr1(strRecordName.Trim()) + "','" + GeneralFunctions.ReplaceStr1(strParameter.Trim()) + "','" + GeneralFunctions.ReplaceStr1(strOldValue.Trim()) + "'";
                strQuery = strQuery + @",'" + GeneralFunctions.ReplaceStr1(strNewValue.Trim()) + "','" + GeneralFunctions.ReplaceStr1(Comments.Trim()) + "')";

                clsSQLite.InsertSQLLiteRecordQuery(strQuery, null, out exception);

                // Every branch ends with this same check and returns from inside the branch, so no
                // later destination is tried after a match.
                if (exception != null) { return exception.Message; } else { return string.Empty; }
            }

            // To SQL Server  ------------------------------------------------------------------->

            if (clsDeclaration.Destination.Rcokwell.ToString() == clsDeclaration.Destination_Selected)
            {
                // This destination stores a single combined line with every field labelled, and it
                // keeps the Old Value label even when that value is empty.
                strTemp = " Record Name: -" + strRecordName + ", Parameter: -" + strParameter + ", Old Value: -" + strOldValue + ", New Value: -" + strNewValue + ", Comments: -" + Comments;

                strQuery = "INSERT INTO EVENT([RecordID],[ParentID],[SequenceNumber],[MessageText],[ChainTime],[TimeStmp],[Audience],[Severity],[Verbosity],[Location],[Provider],[UserID],[UserFullName])";

                // RecordID gets a fresh GUID and ParentID a fixed literal. ChainTime and TimeStmp
                // get local time shifted by intOffset minutes, and the format ends in a literal
                // .000, so milliseconds are always written as zero: 14:05:30.250 with intOffset 60
                // becomes 15:05:30.000. Location is this machine's DNS host name.
                strQuery = strQuery + @" VALUES('" + System.Guid.NewGuid().ToString() + @"','00000000-0000-0000-0000-000000000000','0','" + GeneralFunctions.ReplaceStr1(strTemp) + "','" + System.DateTime.Now.AddMinutes(clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + @"','" + System.DateTime.Now.AddMinutes(clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + @"','4','4','0','" + GeneralFunctions.ReplaceStr1(System.Net.Dns.GetHostName()) + @"','FactoryTalk View Studio','" + GeneralFunctions.ReplaceStr1(clsDeclaration.LoginName) + @"','') ";

                clsSQL.ExcuteNonSQL(strQuery, null, out exception);

                if (exception != null) { return exception.Message; } else { return string.Empty; }

            }

            //  To FTView Single User & Multi User ------------------------------ >

            if (clsDeclaration.Destination.WinCC_7_5_SP_1.ToString() == clsDeclaration.Destination_Selected)
            {

                // Defaults to 1, so the first message in an empty MsArcLong table gets counter 1.
                long LngCounter = 1;

                // Reads the row with the highest Counter, and the new counter is that value plus
                // one (a top Counter of 41 gives 42). Both inserts below use this number, which
                // keeps the message row and its text row paired.
                strQuery = "Select Top 1 [Counter],ComputerName From MsArcLong Order By Counter Desc";

                System.Data.DataTable dtTemp = clsSQL.GetDatatableSQL(strQuery, null, out exception);
                if (exception != null)
                {
                    // If the read fails, the table is released and the error returned before
                    // anything is written.
                    if (dtTemp != null) dtTemp.Dispose();

                    return exception.Message;
                }

                // A null table without an exception still stops the call, returning this fixed
                // text instead of an exception message.
                if (dtTemp == null) return "CHECK SUM IS NULL";

                // Only the newest row counts. With no rows the counter stays at 1.
                if (dtTemp.Rows.Count > 0) LngCounter = System.Convert.ToInt64(dtTemp.Rows[0]["Counter"]) + 1;

                if (dtTemp != null) dtTemp.Dispose();

                // To get an idea about the columns -->
                // http://www.rockwellautomation.com/rockwellsoftware/productssubsystems/activexdevelopment/operator/toolkit/modify_scanner_list.html

                // Database Tables
                // http://www.rockwellautomation.com/rockwellsoftware/productssubsystems/activexdevelopment/operator/toolkit/database_container.html

                strTemp = " Record Name: -" + strRecordName + ", Parameter: -" + strParameter + ", Comments: -" + Comments;

                // The computer name comes from the newest existing row if there is one, and
                // otherwise from this machine's name. Comments goes into Comment, Application gets
                // a fixed name, and the trailing columns get empty strings.
                strQuery = "Insert into [MsArcLong] (Counter, DateTime, MsgNr, Ms,state,TimeDiff ,Flags1 ,PValueUsed,Computername,Application,Username,Comment,Instance,"
                + "[PValue1] ,[PValue2],[PValue3],[PValue4],[PValue5],[PValue6],[PValue7],[PValue8],[PValue9],[PValue10],"
                + "[PText1],[PText2],[PText3],[PText4],[PText5],[PText6],[PText7],[PText8],[PText9],[PText10],"
                + "[CrForeColor],[CrBackColor] ,[AG_NR] ,[CPU_NR] ,[Priority],[Class],[Type],[AP_type] ,[AP_name] ,[AP_par] ,[InfoText] ,[AlarmTag] ,[AckType] ,[Params]) Values('"
                + LngCounter.ToString() + "', '" + System.DateTime.Now.AddMinutes(clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + "', '2000000','60',1,0,0,0,'" + GeneralFunctions.ReplaceStr1(dtTemp.Rows.Count > 0 ? dtTemp.Rows[0]["ComputerName"].ToString() : System.Environment.MachineName) + "','User Management 3.0','" + GeneralFunctions.ReplaceStr1(clsDeclaration.LoginName) + "','" + GeneralFunctions.ReplaceStr1(Comments)
                + "','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','' )";

                // The Old Value part is left out when strOldValue is exactly empty. For example,
                // record Pump1, parameter Speed, old "" and new 50 give " Record Name: -Pump1,
                // Parameter: -Speed, New Value: -50". A value of only spaces is not empty, so the
                // part is kept.
                if (strOldValue == string.Empty)
                    strTemp = " Record Name: -" + strRecordName + ", Parameter: -" + strParameter + ", New Value: -" + strNewValue;
                else
                    strTemp = " Record Name: -" + strRecordName + ", Parameter: -" + strParameter + ", Old Value: -" + strOldValue + ", New Value: -" + strNewValue;


                // The second insert follows a semicolon, so both inserts are sent as one batch in
                // a single ExcuteNonSQL call. In this destination the message text goes into Text3
                // with Text1 left empty, and Comments goes into Text7.
                strQuery = strQuery + ";Insert into [AlgRtTextsENU] (Counter,Text1,Text3,ServerID,ClassName,Text2 ,Text4,Text5,Text6,Text7,Text8,Text9,Text10,TypeName,StateText,CmtText1,CmtText2,CmtText3,CmtText4,CmtText5,CmtText6,CmtText7,CmtText8,CmtText9,CmtText10) Values('" + LngCounter.ToString() + "', '', '" + GeneralFunctions.ReplaceStr1(strTemp) + "', '0', 'Operator message class', '', '', '', '','" + GeneralFunctions.ReplaceStr1(Comments) + "',  '', '', '', 'Operator Message', 'IN', '', '', '', '', '', '', '', '', '', '')";
                clsSQL.ExcuteNonSQL(strQuery, null, out exception);

                if (exception != null) { return exception.Message; } else { return string.Empty; }
            }

            // To FTView Single User Only  ------------------------------------->

            if (clsDeclaration.Destination.WinCC_7_5_SP_2_AUSP1.ToString() == clsDeclaration.Destination_Selected)
            {

                long LngCounter = 1;

                // Starts as this machine's name and is replaced by the ComputerName of the newest
                // MsArcLong row when there is one.
                string strComputerName = System.Environment.MachineName;

                strQuery = "Select Top 1 [Counter],ComputerName From MsArcLong Order By Counter Desc";

                // The same read as the branch above, and it must finish before the insert, because
                // the insert depends on the counter it yields.
                System.Data.DataTable dtTemp = clsSQL.GetDatatableSQL(strQuery, null, out exception);
                if (exception != null)
                {
                    if (dtTemp != null) dtTemp.Dispose();

                    return exception.Message;
                }

                if (dtTemp == null) return "CHECK SUM IS NULL";

                // The counter and the computer name both come from the newest row. With an empty
                // table the counter is 1 and the local machine name is used.
                if (dtTemp.Rows.Count > 0)
                {
                    LngCounter = System.Convert.ToInt64(dtTemp.Rows[0]["Counter"]) + 1;

                    strComputerName = dtTemp.Rows[0]["ComputerName"].ToString();
                }

                if (dtTemp != null) dtTemp.Dispose();

                strTemp = " Record Name: -" + strRecordName + ", Parameter: -" + strParameter + ", Comments: -" + Comments;

                // Same MsArcLong row layout as the branch above, but the computer name was already
                // resolved into strComputerName.
                strQuery = "Insert into [MsArcLong] (Counter, DateTime, MsgNr, Ms,state,TimeDiff ,Flags1 ,PValueUsed,Computername,Application,Username,Comment,Instance,"
                + "[PValue1] ,[PValue2],[PValue3],[PValue4],[PValue5],[PValue6],[PValue7],[PValue8],[PValue9],[PValue10],"
                + "[PText1],[PText2],[PText3],[PText4],[PText5],[PText6],[PText7],[PText8],[PText9],[PText10],"
                + "[CrForeColor],[CrBackColor] ,[AG_NR] ,[CPU_NR] ,[Priority],[Class],[Type],[AP_type] ,[AP_name] ,[AP_par] ,[InfoText] ,[AlarmTag] ,[AckType] ,[Params]) Values('"
                + LngCounter.ToString() + "', '" + System.DateTime.Now.AddMinutes(clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + "', '2000000','60',1,0,0,0,'" + GeneralFunctions.ReplaceStr1(strComputerName) + "','User Management 3.0','" + GeneralFunctions.ReplaceStr1(clsDeclaration.LoginName) + "','" + GeneralFunctions.ReplaceStr1(Comments) + "','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','' )";

                // Same rule as above: the Old Value part appears only when strOldValue is not
                // empty.
                if (strOldValue == string.Empty)
                    strTemp = " Record Name: -" + strRecordName + ", Parameter: -" + strParameter + ", New Value: -" + strNewValue;
                else
                    strTemp = " Record Name: -" + strRecordName + ", Parameter: -" + strParameter + ", Old Value: -" + strOldValue + ", New Value: -" + strNewValue;


                // The columns are placed differently from the branch above: the message text goes
                // into Text1 with Text3 empty, and Comments goes into Text6.
                strQuery = strQuery + ";Insert into [AlgRtTextsENU] (Counter,Text1,Text3,ServerID,ClassName,Text2 ,Text4,Text5,Text6,Text7,Text8,Text9,Text10,TypeName,StateText,CmtText1,CmtText2,CmtText3,CmtText4,CmtText5,CmtText6,CmtText7,CmtText8,CmtText9,CmtText10) Values('" + LngCounter.ToString() + "', '" + GeneralFunctions.ReplaceStr1(strTemp) + "', '', '0', 'Operator message class', '', '', '', '" + GeneralFunctions.ReplaceStr1(Comments) + "', '', '', '', '', 'Operator Message', 'IN', '', '', '', '', '', '', '', '', '', '')";
                clsSQL.ExcuteNonSQL(strQuery, null, out exception);

                if (exception != null) { return exception.Message; } else { return string.Empty; }

            }

            // To FTView Client + Server  -------------------------------------- >

            if (clsDeclaration.Destination.WinCC_7_5_SP_2_AUSP1_StateText.ToString() == clsDeclaration.Destination_Selected)
            {

                // Counter and computer name are found the same way as in the branches above, from
                // the newest MsArcLong row.
                long LngCounter = 1;

                string strComputerName = System.Environment.MachineName;

                strQuery = "Select Top 1 [Counter],ComputerName From MsArcLong Order By Counter Desc";

                System.Data.DataTable dtTemp = clsSQL.GetDatatableSQL(strQuery, null, out exception);
                if (exception != null)
                {
                    if (dtTemp != null) dtTemp.Dispose();

                    return exception.Message;
                }

                // A null table without an exception stops this branch too, with the same fixed
                // text.
                if (dtTemp == null) return "CHECK SUM IS NULL";

                if (dtTemp.Rows.Count > 0)
                {
                    LngCounter = System.Convert.ToInt64(dtTemp.Rows[0]["Counter"]) + 1;

                    strComputerName = dtTemp.Rows[0]["ComputerName"].ToString();
                }


                if (dtTemp != null) dtTemp.Dispose();

                strTemp = " Record Name:- " + strRecordName + ", Parameter:- " + strParameter + ", Comments:- " + Comments;

                // Same MsArcLong row as the branch above, using the counter and computer name from
                // the read just made.
                strQuery = "Insert into [MsArcLong] (Counter, DateTime, MsgNr, Ms,state,TimeDiff ,Flags1 ,PValueUsed,Computername,Application,Username,Comment,Instance,"
                + "[PValue1] ,[PValue2],[PValue3],[PValue4],[PValue5],[PValue6],[PValue7],[PValue8],[PValue9],[PValue10],"
                + "[PText1],[PText2],[PText3],[PText4],[PText5],[PText6],[PText7],[PText8],[PText9],[PText10],"
                + "[CrForeColor],[CrBackColor] ,[AG_NR] ,[CPU_NR] ,[Priority],[Class],[Type],[AP_type] ,[AP_name] ,[AP_par] ,[InfoText] ,[AlarmTag] ,[AckType] ,[Params]) Values('"
                + LngCounter.ToString() + "', '" + System.DateTime.Now.AddMinutes(clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + "', '2000000','60',1,0,0,0,'" + GeneralFunctions.ReplaceStr1(strComputerName) + "','User Management 3.0','" + GeneralFunctions.ReplaceStr1(clsDeclaration.LoginName) + "','" + GeneralFunctions.ReplaceStr1(Comments) + "','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','' )";

                // The labels here are written "Name:-" without the space the earlier MsArcLong
                // branches use, so the stored text looks slightly different depending on the
                // destination.
                if (strOldValue == string.Empty)
                    strTemp = " Record Name:-" + strRecordName + ", Parameter:-" + strParameter + ", New Value:-" + strNewValue;
                else
                    strTemp = " Record Name:-" + strRecordName + ", Parameter:-" + strParameter + ", Old Value:-" + strOldValue + ", New Value: -" + strNewValue;


                // This variant puts the login name in Text3 and the computer name in Text4, stores
                // Comments in Text6, and uses a different class name and type name, with "+" as
                // the state text.
                strQuery = strQuery + ";Insert into [AlgRtTextsENU] (Counter,Text1,Text3,ServerID,ClassName,Text2 ,Text4,Text5,Text6,Text7,Text8,Text9,Text10,TypeName,StateText,CmtText1,CmtText2,CmtText3,CmtText4,CmtText5,CmtText6,CmtText7,CmtText8,CmtText9,CmtText10) Values('" + LngCounter.ToString() + "', '" + GeneralFunctions.ReplaceStr1(strTemp) + "', '" + GeneralFunctions.ReplaceStr1(clsDeclaration.LoginName) + "', '0', 'System, without acknowledgment', '', '" + GeneralFunctions.ReplaceStr1(strComputerName) + "','', '" + GeneralFunctions.ReplaceStr1(Comments) + "', '', '', '', '', 'Operator input messages', '+', '', '', '', '', '', '', '', '', '', '')";
                clsSQL.ExcuteNonSQL(strQuery, null, out exception);

                if (exception != null) { return exception.Message; } else { return string.Empty; }

            }

            // To FTView Distributed  ------------------------------------------ >

            if (clsDeclaration.Destination.WinCC_7_5_SP_2_AUSP1_CommentsText.ToString() == clsDeclaration.Destination_Selected)
            {

                long LngCounter = 1;

                string strComputerName = System.Environment.MachineName;

                strQuery = "Select Top 1 [Counter],ComputerName From MsArcLong Order By Counter Desc";

                // Same newest-row read as the other MsArcLong branches, feeding both the counter
                // and the computer name.
                System.Data.DataTable dtTemp = clsSQL.GetDatatableSQL(strQuery, null, out exception);
                if (exception != null)
                {
                    if (dtTemp != null) dtTemp.Dispose();

                    return exception.Message;
                }

                if (dtTemp == null) return "CHECK SUM IS NULL";

                if (dtTemp.Rows.Count > 0)
                {
                    LngCounter = System.Convert.ToInt64(dtTemp.Rows[0]["Counter"]) + 1;

                    strComputerName = dtTemp.Rows[0]["ComputerName"].ToString();
                }


                if (dtTemp != null) dtTemp.Dispose();

                strTemp = " Record Name:- " + strRecordName + ", Parameter:- " + strParameter + ", Comments:- " + Comments;

                strQuery = "Insert into [MsArcLong] (Counter, DateTime, MsgNr, Ms,state,TimeDiff ,Flags1 ,PValueUsed,Computername,Application,Username,Comment,Instance,"
                + "[PValue1] ,[PValue2],[PValue3],[PValue4],[PValue5],[PValue6],[PValue7],[PValue8],[PValue9],[PValue10],"
                + "[PText1],[PText2],[PText3],[PText4],[PText5],[PText6],[PText7],[PText8],[PText9],[PText10],"
                + "[CrForeColor],[CrBackColor] ,[AG_NR] ,[CPU_NR] ,[Priority],[Class],[Type],[AP_type] ,[AP_name] ,[AP_par] ,[InfoText] ,[AlarmTag] ,[AckType] ,[Params]) Values('"
                + LngCounter.ToString() + "', '" + System.DateTime.Now.AddMinutes(clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + "', '2000000','60',1,0,0,0,'" + GeneralFunctions.ReplaceStr1(strComputerName) + "','User Management 3.0','" + GeneralFunctions.ReplaceStr1(clsDeclaration.LoginName) + "','" + GeneralFunctions.ReplaceStr1(Comments) + "','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','' )";

                // Same Old Value rule and label spelling as the branch above.
                if (strOldValue == string.Empty)
                    strTemp = " Record Name:-" + strRecordName + ", Parameter:-" + strParameter + ", New Value:-" + strNewValue;
                else
                    strTemp = " Record Name:-" + strRecordName + ", Parameter:-" + strParameter + ", Old Value:-" + strOldValue + ", New Value: -" + strNewValue;


                // Identical to the branch above, except that Comments goes into Text5 instead of
                // Text6.
                strQuery = strQuery + ";Insert into [AlgRtTextsENU] (Counter,Text1,Text3,ServerID,ClassName,Text2 ,Text4,Text5,Text6,Text7,Text8,Text9,Text10,TypeName,StateText,CmtText1,CmtText2,CmtText3,CmtText4,CmtText5,CmtText6,CmtText7,CmtText8,CmtText9,CmtText10) Values('" + LngCounter.ToString() + "', '" + GeneralFunctions.ReplaceStr1(strTemp) + "', '" + GeneralFunctions.ReplaceStr1(clsDeclaration.LoginName) + "', '0', 'System, without acknowledgment', '', '" + GeneralFunctions.ReplaceStr1(strComputerName) + "','" + GeneralFunctions.ReplaceStr1(Comments) + "', '', '', '', '', '', 'Operator input messages', '+', '', '', '', '', '', '', '', '', '', '')";
                clsSQL.ExcuteNonSQL(strQuery, null, out exception);

                if (exception != null) { return exception.Message; } else { return string.Empty; }

            }

            if (clsDeclaration.Destination.WinCC_7_5_SP_2_AUSP2.ToString() == clsDeclaration.Destination_Selected)
            {

                long LngCounter = 1;

                // Reads the whole newest trail row, ordered by ID, because several of its columns
                // are copied into the new entry as well as its ID.
                strQuery = "Select Top 1 * From CL_TRAILDATA Order By ID Desc";

                System.Data.DataTable dtTemp = clsSQL.GetDatatableSQL(strQuery, null, out exception);
                if (exception != null)
                {
                    if (dtTemp != null) dtTemp.Dispose();

                    return exception.Message;
                }

                // A null table without an exception stops this branch with the fixed text.
                if (dtTemp == null) return "CHECK SUM IS NULL";

                // ID is converted through double and then truncated to long, so a stored 17 gives
                // 18.
                if (dtTemp.Rows.Count > 0) LngCounter = (long)System.Convert.ToDouble(dtTemp.Rows[0]["ID"]) + 1;
                // An empty trail table has no row to copy from, so the copied columns go in empty.
                else dtTemp.Rows.Add(dtTemp.NewRow());

                if (dtTemp != null) dtTemp.Dispose();

                // Takes the first address DNS returns for this machine's name and writes it to
                // both LocalIPAddress and RemoteIPAddress. An empty address list throws out of the
                // method, because this line is not guarded.
                string strIpAddress = System.Net.Dns.GetHostByName(System.Environment.MachineName).AddressList[0].ToString();


                // The label text built here goes into TargetName. The old and new values are also
                // written raw into their own columns.
                if (strOldValue == string.Empty)
                    strTemp = " Record Name: -" + strRecordName + ", Parameter: -" + strParameter + ", New Value: -" + strNewValue;
                else
                    strTemp = " Record Name: -" + strRecordName + ", Parameter: -" + strParameter + ", Old Value: -" + strOldValue + ", New Value: -" + strNewValue;


                // Project, category, subcategory, target, change and modification IDs and the
                // computer name are copied from the newest row with code-0 characters removed,
                // while TimeZoneOffset is copied without stripping. The login name fills both user
                // columns, OperatorMsgID and AuditType get fixed values, and the new counter goes
                // into TrackingCheckSum.
                strQuery = "INSERT INTO CL_TRAILDATA([ProjectID],[ProjectName],[DateTime],[TimeZoneOffset],[WindowsUser],[ApplicationUser],[ComputerName],[CategoryID],[SubCategoryID],[TargetID],[TargetName],[SpecificChangeID],[ModificationID],[OldValue],[NewValue],[OperatorMsgID],[Reason],[AuditType],[TrackingCheckSum],LocalIPAddress,RemoteIPAddress,ProductName,ApplicationName)" +
                    " Values('" + GeneralFunctions.ReplaceStr1(dtTemp.Rows[0]["ProjectID"].ToString().Replace(vbNullChar, string.Empty)) + "', '" + GeneralFunctions.ReplaceStr1(dtTemp.Rows[0]["ProjectName"].ToString().Replace(vbNullChar, string.Empty)) + "', '" +
                    System.DateTime.Now.AddMinutes(clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + "','" + GeneralFunctions.ReplaceStr1(dtTemp.Rows[0]["TimeZoneOffset"].ToString()) + "','" +
                    GeneralFunctions.ReplaceStr1(clsDeclaration.LoginName) + "','" + GeneralFunctions.ReplaceStr1(clsDeclaration.LoginName) + "','" +
                    GeneralFunctions.ReplaceStr1(dtTemp.Rows[0]["ComputerName"].ToString().Replace(vbNullChar, string.Empty)) + "','" + GeneralFunctions.ReplaceStr1(dtTemp.Rows[0]["CategoryID"].ToString().Replace(vbNullChar, string.Empty)) + "','" +
                    GeneralFunctions.ReplaceStr1(dtTemp.Rows[0]["SubCategoryID"].ToString().Replace(vbNullChar, string.Empty)) + "','" + GeneralFunctions.ReplaceStr1(dtTemp.Rows[0]["TargetID"].ToString().Replace(vbNullChar, string.Empty)) + "','" +
                    GeneralFunctions.ReplaceStr1(strTemp) + "','" + GeneralFunctions.ReplaceStr1(dtTemp.Rows[0]["SpecificChangeID"].ToString().Replace(vbNullChar, string.Empty)) + "','" + GeneralFunctions.ReplaceStr1(dtTemp.Rows[0]["ModificationID"].ToString().Replace(vbNullChar, string.Empty)) + "','" +
                    GeneralFunctions.ReplaceStr1(strOldValue) + "','" + GeneralFunctions.ReplaceStr1(strNewValue) + "','0','" + string.Empty + "','OA','" + LngCounter.ToString() + "','" + strIpAddress + "','" + strIpAddress + "','','')";


                clsSQL.ExcuteNonSQL(strQuery, null, out exception);

                if (exception != null) { return exception.Message; } else { return string.Empty; }
            }

            // Reached only when Destination_Selected matches none of the names tested above.
            // Nothing is written, and the empty result looks like success.
            return string.Empty;
        }

        /// <summary>
        /// Returns the SHA-1 digest of the UTF-8 bytes of strvalue as 40 uppercase hex characters:
        /// BitConverter gives 20 dash-separated pairs, and the dashes are removed. A null strvalue
        /// makes GetBytes throw ArgumentNullException.
        /// </summary>
        public string GenerateHashCode(string strvalue)
        {

            System.Security.Cryptography.SHA1 sha1 = System.Security.Cryptography.SHA1.Create();

            byte[] inBytes = System.Text.Encoding.UTF8.GetBytes(strvalue);
            byte[] outBytes = sha1.ComputeHash(inBytes, 0, inBytes.Length);

            return System.BitConverter.ToString(outBytes).Replace("-", "");
        }
    }
}
