/*
 * Creates and initializes the application's database schema through one ADO.NET connection, whose
 * type is chosen by Settings.SQLProduct. CheckDB drives the usual sequence. If the file named by
 * Settings.SQLDSN exists, it asks on the console whether to delete it. It then calls Init to pick
 * the connection type and table script, connect to open the connection with
 * Settings.ConnectionString, CreateTable to run the script, and Close. Errors go to the console,
 * and CheckDB and CreateTable also keep the latest one in SQLClassException.
 */
using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using vpxecmd.Properties;
using log4net;

namespace vpxecmd
{
	#pragma warning disable 169
	public class Config_SQLClass
	{
	    #pragma warning restore 169

        /// <summary>
        /// Starts null and is set back to null by Dispose, so Init must run before State, connect,
        /// Close or DropTable use it.
        /// </summary>
        private IDbConnection connection = null;
        /// <summary>
        /// Set by Close and cleared by Init; OnStateChange reconnects only while it is false.
        /// </summary>
        private Boolean Closing = false;
        private Boolean _ActionInProgress = false;
        /// <summary>
        /// Holds the last exception caught by CheckDB or CreateTable, and stays null until one of
        /// them fails.
        /// </summary>
        public Exception SQLClassException;
		/// <summary>
		/// Set by Init to the script for the chosen product; it stays empty until Init runs.
		/// </summary>
		private string createTablesScriptFile = String.Empty;
		
		public System.Data.ConnectionState State
		{
			get { return connection.State; }
		}

		/// <summary>
		/// Setting it to true polls every 100 ms until the flag is false and then claims it;
		/// setting it to false releases it at once.
		/// </summary>
		private bool ActionInProgress
		{
			get
			{
				return _ActionInProgress;
			}
			set
			{
				if ( value == true )
				{
					while ( _ActionInProgress == true )
					{
						Thread.Sleep(100);
					}
					_ActionInProgress = true;
				}else
				{
					_ActionInProgress = false;
				}
			}
		}

        public bool CheckDB()
        {
            try
            {
                if (File.Exists(Settings.SQLDSN))
                {
                	Console.Write("DB already exist, Do you want scratch it? (Y/N)");
					ConsoleKeyInfo k;
					bool scratch = false;
					// Keys other than Y and N are ignored. Y deletes the file and leaves the loop
					// so the DB is rebuilt, while N ends the loop with scratch still false, so the
					// existing DB is kept and true is returned.
					do
					{
						k=Console.ReadKey(true);
						if (k.Key.ToString().ToUpper() == "Y"){
							File.Delete(Settings.SQLDSN);
							Console.WriteLine();
							scratch = true;
							break;
						}
					}
					while (k.Key.ToString().ToUpper() != "N");
					if (!scratch)
					{
						Console.WriteLine();
						return true;
					}
                }
				// Init must come before connect, because connect writes into the connection object
				// that Init creates.
				Init();
				connect();
				Console.WriteLine("Initializing DB");
                CreateTable();
                Close();

                return true;
            }
            catch (Exception e)
            {
                SQLClassException = e;
                Console.WriteLine(e.Message);

                return false;
            }
        }
        public void Close()
        {
            try
            {
                // Closing is raised before the close so that OnStateChange does not reopen the
                // connection; any exception from Close is swallowed.
                Closing = true;
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
            }
            catch { }
        }

        public Boolean connect()
        {
            return connect(Settings.ConnectionString);
        }
        /// <summary>
        /// Prints the connection string and opens it. A failure is reported by returning false with
        /// the message printed, not by throwing.
        /// </summary>
        public Boolean connect(string lconnection)
        {
            try
            {
                Console.Write("Connection String:");
                Console.WriteLine(lconnection);
                connection.ConnectionString = lconnection;

                connection.Open();
                ActionInProgress = false;
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }


        public void Dispose()
        {
            try
            {
                if (connection != null && connection.State != System.Data.ConnectionState.Closed)
                {
                    connection.Close();
                }
                // After this, Init must run again before the connection can be reopened.
                connection = null;
            }
            catch
            { }
        }

        public void DropTable()
        {
            // All nine drops share one try, so the first statement that fails skips the remaining
            // drops and the error is only printed.
            try
            {
                using (IDbCommand com = connection.CreateCommand())
                {
                    com.CommandText = "DROP TABLE IF EXISTS [PXE_HOST]";
                    com.ExecuteNonQuery();

                    com.CommandText = "DROP TABLE IF EXISTS [PXE_BACKUP]";
                    com.ExecuteNonQuery();

                    com.CommandText = "DROP TABLE IF EXISTS [PXE_BUILDFILE]";
                    com.ExecuteNonQuery();

                    com.CommandText = "DROP TABLE IF EXISTS [PXE_HOST_TEMPLATE]";
                    com.ExecuteNonQuery();

                    com.CommandText = "DROP TABLE IF EXISTS [PXE_VERSION]";
                    com.ExecuteNonQuery();

                    com.CommandText = "DROP TABLE IF EXISTS [PXE_AGENT]";
                    com.ExecuteNonQuery();

                    com.CommandText = "DROP TABLE IF EXISTS [PXE_BUILD]";
                    com.ExecuteNonQuery();

                    com.CommandText = "DROP TABLE IF EXISTS [PXE_VMWARETOOLS]";
                    com.ExecuteNonQuery();

                    com.CommandText = "DROP TABLE IF EXISTS [PXE_SETTINGS]";
                    com.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }


        public void Init()
        {
        	
        	string assemblyPath = Path.GetDirectoryName( System.Reflection.Assembly.GetExecutingAssembly().Location );
        	string molddir = Path.Combine(assemblyPath,"SQLscripts");
        	
            // Clears Closing so that a reconnect after a state change is allowed again.
            Closing = false;
            // Oracle throws, and MySQL sets neither a connection nor a script path, leaving
            // whatever a previous call left.
            switch (Settings.SQLProduct)
            {
                case PXESQLProduct.MSSQL:
                    connection = new System.Data.SqlClient.SqlConnection();
                    createTablesScriptFile = Path.Combine(molddir, "msqlcreate.sql");
                    Console.WriteLine("Using script {0}", createTablesScriptFile);
                    break;
                case PXESQLProduct.SQLite:
                    connection = new System.Data.SQLite.SQLiteConnection();
                    createTablesScriptFile = Path.Combine(molddir, "sqlitecreate.sql");
                    Console.WriteLine("Using script {0}", createTablesScriptFile);
                    break;
                case PXESQLProduct.Oracle:
                    throw new Exception();
                case PXESQLProduct.MySQL:
                    break;
            }
        }
        private void CreateTable()
        {
            try
            {
                // When the product's script file is absent, the embedded SQLite script is used
                // whatever the product is.
                string script = File.Exists(createTablesScriptFile) ? File.ReadAllText(createTablesScriptFile) : Resources.sqlitecreate;
                // Removing every "GO" lets the whole script go to the server as a single command
                // text.
                script = script.Replace("GO", "");

                IDbCommand sql = connection.CreateCommand();
                sql.CommandText = script;
                sql.ExecuteNonQuery();
                Console.WriteLine("DB initialized");
            }
            catch (Exception e)
            {
                // The error is stored and printed but not rethrown, so CheckDB still returns true
                // after a failed script.
                SQLClassException = e;
                Console.WriteLine(e.Message);
                Console.WriteLine(e.Source);
                Console.WriteLine(e.StackTrace);

            }
        }

        private void OnStateChange(object sender, StateChangeEventArgs args)
        {
            // Reopens with the default connection string whenever the connection leaves the Open
            // state, unless Close has set Closing.
            if (args.CurrentState != ConnectionState.Open && !Closing)
                connect();
        }
	}
}
