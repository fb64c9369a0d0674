/*
 * Wraps ADO.NET calls to SQL Server: running stored procedures with output parameters, executing
 * SQL text, and filling DataTables or DataSets from queries or procedures. Each method takes a
 * caller's SqlConnection, or builds one through CreateSQLConnection when given null. That
 * connection string comes from clsDeclaration.strSQlConnectionString and is loaded through
 * clsSQLite when empty. Connection lifetime differs by method: ExecuteSP closes only connections
 * it opened, while the other methods close and dispose whichever connection they used, including
 * one passed in. Errors inside the try blocks are logged and turned into null in
 * CreateSQLConnection and ExecuteSP, and returned through an out Exception elsewhere. Every
 * command runs with no timeout.
 */
using System;
using System.Data;
using System.Data.SqlClient;
public class clsSQL
{
    /// <summary>
    /// Creates the SQL connection.
    /// </summary>
    /// <returns>SqlConnection.</returns>
    public SqlConnection CreateSQLConnection()
    {
        try
        {
            SqlConnection SQLConnection;
            Exception exp = null;
            // A null or empty string triggers a load through clsSQLite with argument "1". The new
            // connection then uses whatever clsDeclaration.strSQlConnectionString holds after that
            // call, and a non-null exp is rethrown into the catch below.
            if (clsDeclaration.strSQlConnectionString == string.Empty || clsDeclaration.strSQlConnectionString == null)
            {
                clsSQLite clsSQLite = new clsSQLite();
                clsSQLite.GetSqlconnectionString("1", out exp);
                if (exp != null) throw exp;
                SQLConnection = new SqlConnection(clsDeclaration.strSQlConnectionString);
                if (SQLConnection.State == ConnectionState.Open)
                    SQLConnection.Close();
                // The connection is returned unopened, so callers open it themselves.
                return SQLConnection;
            }
            SQLConnection = new SqlConnection(clsDeclaration.strSQlConnectionString);
            if (SQLConnection.State == ConnectionState.Open)
                SQLConnection.Close();
            return SQLConnection;
        }
        catch (Exception exp)
        {
            // Any failure is logged with the method name, and null is returned instead of a
            // connection.
            GeneralFunctions.Write_Log_Text("CreateSQLConnection:-" + exp.Message, "");
            return null;
        }            
    }
    /// <summary>
    /// Executes the stored procedure.
    /// </summary>
    /// <param name="strStoredProc">The STR stored proc.</param>
    /// <param name="sqlParams">The SQL parameters.</param>
    /// <param name="SQLConnection">The SQL connection.</param>
    /// <returns>System.String.</returns>
    public String[] ExecuteSP(string strStoredProc, SqlParameter[] sqlParams, SqlConnection SQLConnection)
    {
        int intCnt = 0;
        SqlConnection cnn;
        int paramCnt = 0;
        // This is the index of the first output parameter in the command's collection; paramCnt
        // counts the outputs and sets the size of the result array.
        int outParamCnt = 0;
        SqlCommand sqlComm = null;
        if (SQLConnection != null)
            cnn = SQLConnection;
        else
        {
            cnn = CreateSQLConnection();
            // CreateSQLConnection returns a closed connection, so it is opened here.
            cnn.Open();
        }

        if (cnn.State == ConnectionState.Closed)
            cnn.Open();

        sqlComm = new SqlCommand(strStoredProc, cnn);
        // A timeout of 0 makes the command wait with no time limit.
        sqlComm.CommandTimeout = 0;
        sqlComm.CommandType = CommandType.StoredProcedure;
        string pVal = string.Empty;
        try
        {

            intCnt = 0;
            if (sqlParams != null)
            {
                foreach (SqlParameter sp in sqlParams)
                {
                    if (sp.Direction == ParameterDirection.Output)
                    {
                        // This records the index of the first output parameter. Outputs must
                        // follow every input.
                        if (paramCnt == 0)
                            outParamCnt = intCnt;
                        paramCnt = paramCnt + 1;
                    }
                    sqlComm.Parameters.Add(sp);
                    pVal = pVal + "'" + sp.Value.ToString() + "',";
                    intCnt = intCnt + 1;
                }
            }
            // Output parameter values can only be read after the procedure has run.
            sqlComm.ExecuteNonQuery();

            if (paramCnt > 0)
            {

                String[] rtnArrayList = new String[paramCnt];

                intCnt = 0;

                // Reads every parameter from the first output onward. For [in, in, out, out],
                // outParamCnt is 2 and paramCnt is 2, and the array receives the values at
                // positions 2 and 3 in that order.
                for (int innCnt = outParamCnt; innCnt < sqlComm.Parameters.Count; innCnt++)
                {
                    // A value whose text is empty (DBNull converts to an empty string) is stored
                    // as "".
                    if (sqlComm.Parameters[innCnt].Value.ToString() == "")
                    {
                        rtnArrayList[intCnt] = "";
                    }
                    else
                    {
                        rtnArrayList[intCnt] = sqlComm.Parameters[innCnt].Value.ToString();
                    }
                    intCnt++;
                }
                return rtnArrayList; 
            }

            // Null here means the procedure ran but had no output parameters. Null is also
            // returned after a logged error, so the result alone does not tell these two cases
            // apart.
            return null;

        }
        catch (Exception exp)
        {
            GeneralFunctions.Write_Log_Text("ExecuteSP:-" + strStoredProc + ":-" + exp.Message, "");
            return null;
        }
        finally
        {
            // Only a connection opened here is closed here; a passed one stays open for the caller.
            if (SQLConnection == null)
            {
                if (cnn.State == ConnectionState.Open)
                {
                    cnn.Close();
                    cnn.Dispose();
                }
            }
            // The command is disposed on every path, including after an error.
            sqlComm.Dispose();
        }
    }
    /// <summary>
    /// Excutes the NonSQL.
    /// </summary>
    /// <param name="sql">The sql.</param>
    /// <param name="SQLConnection">The SQL connection.</param>
    /// <param name="exception">The exception.</param>
    /// <returns>System.Int32.</returns>
    public int ExcuteNonSQL(string sql, SqlConnection SQLConnection, out Exception exception)
    {
        // Returns 1 when the statement ran and 0 when it threw, with the exception in the out
        // parameter; the number of affected rows is not returned.
        int retVal = 0;
        SqlConnection cnn = null;
        if (SQLConnection != null)
            cnn = SQLConnection;
        else
        {
            cnn = CreateSQLConnection();
            cnn.Open();
        }

        // A caller's connection that is closed is opened before use.
        if (cnn.State == ConnectionState.Closed)
            cnn.Open();
        SqlCommand Command = new SqlCommand(sql, cnn);
        Command.CommandTimeout = 0;
        try
        {
            Command.ExecuteNonQuery();
            retVal = 1;
        }
        catch (Exception exp)
        {
            exception = exp;
            return retVal;
        }
        finally
        {
            // Both the created connection and the caller's are closed and disposed here. This
            // differs from ExecuteSP, which leaves a passed connection open.
            if (cnn.State == ConnectionState.Open)
                cnn.Close();
            Command.Dispose();
            if (cnn != null)
            {
                cnn.Dispose();
                cnn.Close();
            }
            if (SQLConnection != null)
            {
                SQLConnection.Dispose();
                SQLConnection.Close();
            }
        }
        // This is reached only on success, because the catch has already returned.
        exception = null;
        return retVal;
    }
    /// <summary>
    /// Gets the datatable SQL.
    /// </summary>
    /// <param name="StrQry">The string qry.</param>
    /// <param name="SQLConnection">The SQL connection.</param>
    /// <param name="exception">The exception.</param>
    /// <returns>DataTable.</returns>
    public DataTable GetDatatableSQL(string StrQry, SqlConnection SQLConnection, out Exception exception)
    {
        DataTable mDatatable = new DataTable();
        SqlConnection conn = null;
        SqlDataAdapter mDataAdapter = new SqlDataAdapter();
        try
        {

            // Uses the caller's connection when given; otherwise it creates and opens one.
            if (SQLConnection != null)
                conn = SQLConnection;                
            else
            {
                conn = CreateSQLConnection();
                conn.Open();
            }
            // This adapter replaces the one created at declaration; the query runs as plain text
            // with no timeout.
            mDataAdapter = new SqlDataAdapter(StrQry, conn);
            mDataAdapter.SelectCommand.CommandType = CommandType.Text;
            mDataAdapter.SelectCommand.CommandTimeout = 0;
            mDatatable = new DataTable();
            mDataAdapter.Fill(mDatatable);
            exception = null;
            return mDatatable;
        }
        catch (Exception exp)
        {
            exception = exp;
            return null;
        }
        finally
        {
            // Disposing a DataTable does not clear its rows, so the caller still receives the
            // filled table.
            mDatatable.Dispose();
            mDataAdapter.Dispose();
            // The caller's connection is closed and disposed as well. When one was passed in, conn
            // is that same object.
            if (SQLConnection != null)
            {
                SQLConnection.Dispose();
                SQLConnection.Close();
            }
            if (conn != null)
            {
                conn.Dispose();
                conn.Close();
            }
        }
    }
    /// <summary>
    /// Gets the data set SQL.
    /// </summary>
    /// <param name="StrQry">The string qry.</param>
    /// <param name="SQLConnection">The SQL connection.</param>
    /// <param name="exception">The exception.</param>
    /// <returns>DataSet.</returns>
    public DataSet GetDataSetSQL(string StrQry, SqlConnection SQLConnection, out Exception exception)
    {
        // Same flow as GetDatatableSQL, except that a query returning several result sets fills
        // one table per set.
        DataSet mDataset = new DataSet();
        SqlConnection conn = null;
        SqlDataAdapter mDataAdapter = new SqlDataAdapter();
        try
        {
            if (SQLConnection != null)
                conn = SQLConnection;
            else
            {
                conn = CreateSQLConnection();
                conn.Open();
            }
            mDataAdapter = new SqlDataAdapter(StrQry, conn);
            mDataAdapter.SelectCommand.CommandType = CommandType.Text;
            mDataAdapter.SelectCommand.CommandTimeout = 0;
            mDataset = new DataSet();
            // Fill adds one DataTable per result set the query returns.
            mDataAdapter.Fill(mDataset);
            exception = null;
            return mDataset;
        }
        catch (Exception exp)
        {
            exception = exp;
            return null;
        }
        finally
        {
            mDataset.Dispose();
            mDataAdapter.Dispose();
            // A passed connection is closed and disposed here too, so the caller cannot keep it
            // open across this call.
            if (SQLConnection != null)
            {
                SQLConnection.Dispose();
                SQLConnection.Close();
            }
            if (conn != null)
            {
                conn.Dispose();
                conn.Close();
            }
        }
    }
    /// <summary>
    /// Executes the SP data table.
    /// </summary>
    /// <param name="strStoredProc">The STR stored proc.</param>
    /// <param name="sqlParams">The SQL parameters.</param>
    /// <param name="exception">The exception.</param>
    /// <param name="SQLConnection">The SQL connection.</param>
    /// <returns>DataTable.</returns>
    public DataTable Excute_SP_DataTable(string strStoredProc, SqlParameter[] sqlParams, out Exception exception, SqlConnection SQLConnection = null)
    {
        // SQLConnection is optional. When it is omitted, a connection is created and opened, and
        // it is closed in the finally block.
        SqlDataAdapter mDataAdapter = null;
        DataTable mDatatable = new DataTable();
        try
        {
            if (SQLConnection == null)
            {
                SQLConnection = CreateSQLConnection();
                SQLConnection.Open();
            }

            mDataAdapter = new SqlDataAdapter(strStoredProc, SQLConnection);
            mDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            mDataAdapter.SelectCommand.CommandTimeout = 0;
            if (sqlParams != null)
            {
                foreach (SqlParameter sp in sqlParams)
                {
                    // The caller's SqlParameter objects are added directly, without copies.
                    mDataAdapter.SelectCommand.Parameters.Add(sp);
                }
            }
            mDataAdapter.Fill(mDatatable);
            // Clearing detaches the caller's parameters, because a SqlParameter can belong to only
            // one parameter collection at a time. If Fill throws, this clear is skipped.
            mDataAdapter.SelectCommand.Parameters.Clear();
            exception = null;
            return mDatatable;
        }
        catch (Exception exp)
        {
            exception = exp;
            return null;
        }
        finally
        {
            if (mDatatable != null) mDatatable.Dispose();
            if (mDataAdapter != null) mDataAdapter.Dispose();
            // Closes and disposes the connection whether it was created here or passed in by the
            // caller.
            if (SQLConnection != null)
            {
                if (SQLConnection.State == ConnectionState.Open)
                    SQLConnection.Close();
                SQLConnection.Dispose();
            }
        }
    }
    /// <summary>
    /// Executes the SP data set.
    /// </summary>
    /// <param name="strStoredProc">The STR stored proc.</param>
    /// <param name="sqlParams">The SQL parameters.</param>
    /// <param name="exception">The exception.</param>
    /// <param name="SQLConnection">The SQL connection.</param>
    /// <returns>DataSet.</returns>
    public DataSet Excute_SP_DataSet(string strStoredProc, SqlParameter[] sqlParams, out Exception exception, SqlConnection SQLConnection = null)
    {
        // Works like Excute_SP_DataTable, but it keeps every result set the procedure returns.
        SqlDataAdapter mDataAdapter = null;
        DataSet mDataset = new DataSet();
        try
        {
            if (SQLConnection == null)
            {
                SQLConnection = CreateSQLConnection();
                SQLConnection.Open();
            }
            mDataAdapter = new SqlDataAdapter(strStoredProc, SQLConnection);
            mDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            mDataAdapter.SelectCommand.CommandTimeout = 0;
            if (sqlParams != null)
            {

                foreach (SqlParameter sp in sqlParams)
                {
                    mDataAdapter.SelectCommand.Parameters.Add(sp);
                }
            }
            // Each result set from the procedure becomes a separate table in the DataSet.
            mDataAdapter.Fill(mDataset);
            // Detaches the parameters so the same SqlParameter objects can be added to another
            // command.
            mDataAdapter.SelectCommand.Parameters.Clear();
            exception = null;
            return mDataset;
        }
        catch (Exception exp)
        {
            exception = exp;
            return null;
        }
        finally
        {
            if (mDataset != null) mDataset.Dispose();
            if (mDataAdapter != null) mDataAdapter.Dispose();
            // The connection is closed and disposed even when the caller supplied it.
            if (SQLConnection != null)
            {
                if (SQLConnection.State == ConnectionState.Open)
                    SQLConnection.Close();
                SQLConnection.Dispose();
            }
        }
    }
}
