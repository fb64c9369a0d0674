/*
 * Reads and writes the application's local SQLite file in the executable's folder, and builds the
 * SQL Server connection strings kept in clsDeclaration. Each query method builds its path and
 * opens a new connection into the shared SQLiteConn and MyCommand fields. It then copies the
 * parameters by name and value, runs the statement and closes the connection in finally. Errors
 * come back through an out Exception with a null or zero result, not as throws. Because the
 * connection and command live in fields, one instance must not run two queries at once.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

using System.Windows.Forms;

using Microsoft.Win32;
using System.DirectoryServices.AccountManagement;

public class clsSQLite
{
	/// <summary>
	/// Reassigned by every query method; GetSqlconnectionString only closes it in its finally
	/// block.
	/// </summary>
	private SQLiteConnection SQLiteConn;
	
	private SQLiteDataAdapter MyDataAdapter;
	
	private DataSet MyDataSet;
	
	private DataTable MyDataTable;
	
	private DataTable MyConnectionDataTable;
	
	private SQLiteCommand MyCommand;

	private SQLiteTransaction SQLTransaction;
	
	private GeneralFunctions objGeneral = new GeneralFunctions();
	
	private Exception objException;
	
	private string strDBPath;

	private long lngReturnId = 0L;

    private string strDBPassword = string.Empty;

	private DataRow[] DBOrder_DR;
    private DataTable Application_DT = new DataTable();

	private string strOrderType = string.Empty;
	
	/// <summary>
	/// Opens the local database once to test it: an empty string means it opened, and anything else
	/// is the exception message.
	/// </summary>
	public string ConnectSQLiteDatbase(string strActiveDB)
	{
		string result;
		try
		{
			strDBPath = GeneralFunctions.Application_Path() + "\\UM_3_0.db";
			SQLiteConnection SQLiteConn = new SQLiteConnection("data source =" + strDBPath + ";Password =" + strDBPassword, true);

			SQLiteConn.Open();
			if (SQLiteConn.State == ConnectionState.Open)
			{
				SQLiteConn.Close();
				SQLiteConn.Dispose();
			}
			result = string.Empty;
		}
		catch (Exception ex)
		{
			result = ex.Message;
		}
		return result;
	}
	
	/// <summary>
	/// Loads every row the query returns into a new DataTable through a data reader; on error,
	/// exception is set and null is returned.
	/// </summary>
	public DataTable GetSQLiteDataTable(string strQuery, SQLiteParameter[] sqlParams, out Exception exception)
	{
		DataTable result;
		try
		{
			strDBPath = GeneralFunctions.Application_Path() + "\\UM_3_0.db";

			SQLiteConn = new SQLiteConnection("data source =" + strDBPath + ";Password =" + strDBPassword, true);
			SQLiteConn.Open();
			MyCommand = new SQLiteCommand(strQuery, SQLiteConn);
			// New parameters are created from each name and value, so the caller's parameter
			// objects are not attached to this command.
			if (sqlParams != null && sqlParams.Length > 0)
			{
				for (int i = 0; i < sqlParams.Length; i++)
				{
					SQLiteParameter cmdParameter = sqlParams[i];
					MyCommand.Parameters.AddWithValue(cmdParameter.ParameterName, cmdParameter.Value);
				}
			}
			MyDataTable = new DataTable();
			MyDataTable.Load(MyCommand.ExecuteReader());
			exception = null;
			result = MyDataTable;
		}
		catch (Exception objException)
		{
			exception = objException;
			result = null;
		}
		finally
		{
			if (MyCommand != null)
			{
				MyCommand.Dispose();
			}
			if (MyDataTable != null)
			{
				MyDataTable.Dispose();
			}
			if (SQLiteConn != null && SQLiteConn.State == ConnectionState.Open)
			{
				SQLiteConn.Close();
			}
		}
		return result;
	}
	
	/// <summary>
	/// Same steps as the first overload, but reads the settings database under strPath's
	/// WebApp\wwwroot\Database folder.
	/// </summary>
	public DataTable GetSQLiteDataTable(string strQuery, SQLiteParameter[] sqlParams, string strPath, out Exception exception)
	{
		DataTable result;
		try
		{
			strDBPath = strPath + "\\WebApp\\wwwroot\\Database\\SettingDB.db";

			SQLiteConn = new SQLiteConnection("data source =" + strDBPath + ";Password =" + strDBPassword);
			SQLiteConn.Open();
			MyCommand = new SQLiteCommand(strQuery, SQLiteConn);
			if (sqlParams != null && sqlParams.Length > 0)
			{
				for (int i = 0; i < sqlParams.Length; i++)
				{
					SQLiteParameter cmdParameter = sqlParams[i];
					MyCommand.Parameters.AddWithValue(cmdParameter.ParameterName, cmdParameter.Value);
				}
			}
			MyDataTable = new DataTable();
			MyDataTable.Load(MyCommand.ExecuteReader());
			exception = null;
			result = MyDataTable;
		}
		catch (Exception objException)
		{
			exception = objException;
			result = null;
		}
		finally
		{
			if (MyCommand != null)
			{
				MyCommand.Dispose();
			}
			if (MyDataTable != null)
			{
				MyDataTable.Dispose();
			}
			if (SQLiteConn != null && SQLiteConn.State == ConnectionState.Open)
			{
				SQLiteConn.Close();
			}
		}
		return result;
	}
	
	/// <summary>
	/// Fills one DataTable per result set; it takes SqlParameter objects, but only their names and
	/// values are copied into SQLite parameters.
	/// </summary>
	public DataSet GetSQLiteDataSet(string strQuery, SqlParameter[] sqlParams, string strActiveDB, out Exception exception)
	{
		DataSet result;
		try
		{
			strDBPath = GeneralFunctions.Application_Path() + "\\UM_3_0.db";

			SQLiteConn = new SQLiteConnection("data source =" + strDBPath + ";Password =" + strDBPassword);
			SQLiteConn.Open();
			MyCommand = new SQLiteCommand(strQuery, SQLiteConn);
			if (sqlParams != null && sqlParams.Length > 0)
			{
				for (int i = 0; i < sqlParams.Length; i++)
				{
					SqlParameter cmdParameter = sqlParams[i];
					MyCommand.Parameters.AddWithValue(cmdParameter.ParameterName, cmdParameter.Value);
				}
			}
			MyDataAdapter = new SQLiteDataAdapter(MyCommand);
			MyDataSet = new DataSet();
			MyDataAdapter.Fill(MyDataSet);
			exception = null;
			result = MyDataSet;
		}
		catch (Exception objException)
		{
			exception = objException;
			result = null;
		}
		finally
		{
			if (MyCommand != null)
			{
				MyCommand.Dispose();
			}
			if (MyDataAdapter != null)
			{
				MyDataAdapter.Dispose();
			}
			if (MyDataSet != null)
			{
				MyDataSet.Dispose();
			}
			if (SQLiteConn != null && SQLiteConn.State == ConnectionState.Open)
			{
				SQLiteConn.Close();
			}
		}
		return result;
	}

	/// <summary>
	/// Reports only success (1) or failure (0). ExecuteScalar's value and the affected row count
	/// are discarded, so 1 is also returned when no row matched.
	/// </summary>
	public int UpdateSQLLiteTabelQuery(string strQuery, SQLiteParameter[] sqlParams, out Exception exception)
	{
		int result;
		try
		{
			strDBPath = GeneralFunctions.Application_Path() + "\\UM_3_0.db";
			SQLiteConn = new SQLiteConnection("data source =" + strDBPath + ";Password =" + strDBPassword, true);
			SQLiteConn.Open();
			MyCommand = new SQLiteCommand(strQuery, SQLiteConn);
			if (sqlParams != null && sqlParams.Length > 0)
			{
				for (int i = 0; i < sqlParams.Length; i++)
				{
					SQLiteParameter cmdParameter = sqlParams[i];
					MyCommand.Parameters.AddWithValue(cmdParameter.ParameterName, cmdParameter.Value);
				}
			}
			MyCommand.ExecuteScalar();
			exception = null;
			result = 1;
		}
		catch (Exception objException)
		{
			exception = objException;
			result = 0;
		}
		finally
		{
			if (MyCommand != null)
			{
				MyCommand.Dispose();
			}
			if (SQLiteConn != null && SQLiteConn.State == ConnectionState.Open)
			{
				SQLiteConn.Close();
			}
		}
		return result;
	}

	/// <summary>
	/// Same steps as above, but the database folder comes from FilePath, and that path is first
	/// written to the service log.
	/// </summary>
	public int UpdateSQLLiteTabelQuery(string strQuery, SQLiteParameter[] sqlParams, string strActiveDB, string FilePath, out Exception exception)
	{
		int result;
		try
		{
			strDBPath = FilePath + "\\UM_3_0.db";
            objGeneral.WriteToFile("SQLlite Path : " + strDBPath);
            SQLiteConn = new SQLiteConnection("data source =" + strDBPath + ";Password =" + strDBPassword, true);
			SQLiteConn.Open();
			MyCommand = new SQLiteCommand(strQuery, SQLiteConn);
			if (sqlParams != null && sqlParams.Length > 0)
			{
				for (int i = 0; i < sqlParams.Length; i++)
				{
					SQLiteParameter cmdParameter = sqlParams[i];
					MyCommand.Parameters.AddWithValue(cmdParameter.ParameterName, cmdParameter.Value);
				}
			}
			MyCommand.ExecuteScalar();
			exception = null;
			result = 1;
		}
		catch (Exception objException)
		{
			exception = objException;
			result = 0;
		}
		finally
		{
			if (MyCommand != null)
			{
				MyCommand.Dispose();
			}
			if (SQLiteConn != null && SQLiteConn.State == ConnectionState.Open)
			{
				SQLiteConn.Close();
			}
		}
		return result;
	}

	/// <summary>
	/// Runs the insert inside a transaction and returns LastInsertRowId, read on the same
	/// connection before commit; 0 means failure. Because the connection is new, a statement that
	/// inserts nothing also gives 0.
	/// </summary>
	public long InsertSQLLiteRecordQuery(string strQuery, SqlParameter[] sqlParams, out Exception exception)
	{
		long result;
		try
		{
			strDBPath = GeneralFunctions.Application_Path() + "\\UM_3_0.db";
			SQLiteConn = new SQLiteConnection("data source =" + strDBPath + ";Password =" + strDBPassword, true);
			SQLiteConn.Open();
			this.SQLTransaction = SQLiteConn.BeginTransaction();
			MyCommand = new SQLiteCommand(strQuery, SQLiteConn);
			if (sqlParams != null && sqlParams.Length > 0)
			{
				for (int i = 0; i < sqlParams.Length; i++)
				{
					SqlParameter cmdParameter = sqlParams[i];
					MyCommand.Parameters.AddWithValue(cmdParameter.ParameterName, cmdParameter.Value);
				}
			}
			MyCommand.ExecuteScalar();
			lngReturnId = this.SQLiteConn.LastInsertRowId;
			this.SQLTransaction.Commit();
			exception = null;
			result = lngReturnId;
		}
		catch (Exception objException)
		{
			exception = objException;
			result = 0L;
		}
		finally
		{
			if (MyCommand != null)
			{
				MyCommand.Dispose();
			}
			if (SQLiteConn != null && SQLiteConn.State == ConnectionState.Open)
			{
				SQLiteConn.Close();
			}
		}
		return result;
	}

    /// <summary>
    /// Reads the Source_Config row whose SourceId equals strSQLID and writes connection strings for
    /// its database and for master into clsDeclaration. exception receives the last error recorded,
    /// or null.
    /// </summary>
    public void GetSqlconnectionString(string strSQLID, out Exception exception)
	{
		SqlConnection cn = null;
		objException = null;
		try
		{
			SQLiteParameter[] prms = new SQLiteParameter[]
			{
				new SQLiteParameter("@strSQLID", strSQLID)
			};
			MyConnectionDataTable = GetSQLiteDataTable("Select * from Source_Config Where SourceId=@strSQLID", prms, out objException);
			if (MyConnectionDataTable != null && MyConnectionDataTable.Rows.Count > 0)
			{
				string path;
				// 1433 is SQL Server's default port, so it is left out; any other port is added
				// after a comma, so server SRV with port 1500 gives "SRV,1500".
				if (MyConnectionDataTable.Rows[0]["SourcePort"].ToString() == "1433")
				{
					path = MyConnectionDataTable.Rows[0]["SourceServer"].ToString();
				}
				else
				{
					path = MyConnectionDataTable.Rows[0]["SourceServer"].ToString() + "," + MyConnectionDataTable.Rows[0]["SourcePort"].ToString();
				}
				// "S" selects a SQL login with the stored user name and password; any other value
				// uses Windows integrated security.
				if (MyConnectionDataTable.Rows[0]["SourceAuthentication"].ToString() == "S")
				{
					clsDeclaration.strSQlConnectionString = string.Concat(new string[]
					{
						"Data Source=",
						path,
						";Initial Catalog=",
						MyConnectionDataTable.Rows[0]["SourceDataBase"].ToString(),
						";Persist Security Info=True;User ID=",
						MyConnectionDataTable.Rows[0]["SourceUserName"].ToString(),
						";password=",
						MyConnectionDataTable.Rows[0]["SourcePassword"].ToString(),
						";Connect Timeout=30;"
					});
					clsDeclaration.strMasterConnectionString = string.Concat(new string[]
					{
						"Data Source=",
						path,
						";Initial Catalog=master;Persist Security Info=True;User ID=",
						MyConnectionDataTable.Rows[0]["SourceUserName"].ToString(),
						";password=",
						MyConnectionDataTable.Rows[0]["SourcePassword"].ToString(),
						";Connect Timeout=30;"
					});
				}
				else
				{
					clsDeclaration.strMasterConnectionString = "Data Source=" + path + ";Initial Catalog=master;Integrated Security=SSPI;persist security info=False;Trusted_Connection=Yes;";
					clsDeclaration.strSQlConnectionString = "Data Source=" + path + ";Initial Catalog=" + MyConnectionDataTable.Rows[0]["SourceDataBase"].ToString() + ";Integrated Security=SSPI;persist security info=False;Trusted_Connection=Yes;";
				}



				clsDeclaration.DataBaseName = MyConnectionDataTable.Rows[0]["SourceDataBase"].ToString();

				try
				{
					// Any destination other than UMA_DB searches the server for a database whose
					// name starts with the configured one.
					if (clsDeclaration.Destination.UMA_DB.ToString() != clsDeclaration.Destination_Selected)
					{
						Application_DT = GetSQLiteDataTable("SELECT * FROM Application_Config", null, out exception);
						if (Application_DT != null)
						{
							if (Application_DT.Rows.Count > 0)
							{
								// Chooses the sort order for the search. A "DSO" value of "1"
								// sorts ascending by creation date, picking the oldest match. Any
								// other value, or a missing DSO row, sorts descending and picks
								// the newest. No table or no rows at all sorts ascending.
								DBOrder_DR = Application_DT.Select("ParameterCode = 'DSO'");
								if (DBOrder_DR.Length > 0)
								{
									if (DBOrder_DR[0]["ParameterValue"].ToString() == "1")
									{
										strOrderType = "asc";
									}
									else
									{
										strOrderType = "desc";
									}
								}
								else
									{ strOrderType = "desc"; }
							}
							else
							{ strOrderType = "asc"; }
						}
						else
						{ strOrderType = "asc"; }
						// database_id above 4 skips SQL Server's system databases. The "%" added
						// to the @DBName value makes it a prefix match. Only the order word is
						// joined into the text, and it is always "asc" or "desc".
						string strDBQuery = "SELECT Top 1 Name from sys.databases where database_id > 4 and name like @DBName order by create_date " + strOrderType;
						SqlConnection DBConn = new SqlConnection(clsDeclaration.strMasterConnectionString);
						SqlDataAdapter sqlDA2 = new SqlDataAdapter(strDBQuery, DBConn);
						sqlDA2.SelectCommand.CommandType = CommandType.Text;
						sqlDA2.SelectCommand.Parameters.AddWithValue("@DBName", clsDeclaration.DataBaseName + "%");
						DataSet sqlDS = new DataSet();
						// Fill opens DBConn itself and closes it again, since it was closed before
						// the call.
						sqlDA2.Fill(sqlDS);
						try
						{
							if (sqlDS.Tables[0].Rows.Count > 0)
							{
								// Swaps the prefix name for the found name in the connection
								// string's Initial Catalog, e.g. "Plant" becomes "Plant_2023" when
								// that is the chosen match.
								clsDeclaration.strSQlConnectionString = clsDeclaration.strSQlConnectionString.Replace("Initial Catalog=" + clsDeclaration.DataBaseName + ";", "Initial Catalog=" + sqlDS.Tables[0].Rows[0]["Name"].ToString() + ";");
							}
						}
						catch(Exception DBcmdEx)
						{
							clsDeclaration.strSQlConnectionString = string.Empty;
							objException = DBcmdEx;
						}
					}

					// Opening the final string tests it; a failure here, or in the search, empties
					// strSQlConnectionString but leaves strMasterConnectionString set.
					cn = new SqlConnection(clsDeclaration.strSQlConnectionString);
					cn.Open();
					cn.Close();
				}
				catch (Exception ex)
				{
					clsDeclaration.strSQlConnectionString = string.Empty;
					objException = ex;
				}
				finally
				{
					if (SQLiteConn != null && SQLiteConn.State == ConnectionState.Open)
					{
						SQLiteConn.Close();
					}
				}
			}
			else
			{
				// No such source: no connection string from an earlier call is left to be used.
				clsDeclaration.strSQlConnectionString = string.Empty;
				clsDeclaration.strMasterConnectionString = string.Empty;
			}
		}
		catch (Exception ex)
		{
			objException = ex;
		}
		exception = objException;
	}
}
