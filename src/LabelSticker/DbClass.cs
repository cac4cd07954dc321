/*
 * Wraps one OLE DB connection to a local database file and offers query helpers on it. The
 * constructor opens the connection when the database folder exists. Each helper reopens it if it
 * is closed, runs its command and, apart from GetReader, closes it again before returning.
 * Failures inside the helpers are caught and turned into sentinel results (null, 0, false or "0")
 * instead of exceptions. GetReader returns a live reader on the still-open connection;
 * DataReaderMapToList consumes such a reader by matching column names to the properties of a new
 * object per row, then closes it.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.IO;

namespace LabelSticker
{
    public class DbClass
    {
        private string strsql;
        private string connectionString;
        /// <summary>
        /// The single connection every helper shares. It is only created when the database folder
        /// exists, so otherwise it stays null.
        /// </summary>
        private OleDbConnection CN;

        /// <summary>
        /// A folder under the user's roaming application data folder; the database file db.accdb is
        /// expected inside it.
        /// </summary>
        private string database_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\Database";

        public DbClass()
        {
            // The connection string is built and the connection opened only when this folder is
            // present.
            if (Directory.Exists(database_path))
            {
                connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + database_path + "\\db.accdb";
                CN = new OleDbConnection(connectionString);
                try
                {
                    CN.Open();
                }
                catch (Exception e)
                {
                    // An open failure is rethrown with the full text of the original exception, so
                    // construction fails rather than leaving a closed connection.
                    throw new ApplicationException(e.ToString());
                }
            }
        }

        /// <summary>
        /// Adds positional (?) parameter values to a command
        /// </summary>
        private static void AddParameters(OleDbCommand cmd, object[] values)
        {
            // A null array adds nothing, so the command runs with no parameters.
            if (values == null)
                return;
            // OLE DB binds by position, not by name, so values must come in the same order as the
            // ? marks in the SQL. A null value is sent as a database null.
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
        }

        /// <summary>
        /// To get the OleDbDataReader after putting the SQL
        /// </summary>
        public OleDbDataReader GetReader(string sql)
        {
            try
            {
                // Reuses the shared connection and opens it only if an earlier helper closed it.
                if (CN.State == ConnectionState.Closed)
                {
                    CN.Open();
                }
                OleDbCommand myOleDbComm = CN.CreateCommand();
                myOleDbComm.CommandText = sql;
                // On success the connection stays open because the returned reader reads through
                // it; closing the reader is left to the caller, as DataReaderMapToList does.
                OleDbDataReader myOleDbDataReader = myOleDbComm.ExecuteReader();
                return myOleDbDataReader;
            }
            catch (Exception ex)
            {
                // On any failure the connection is closed and null comes back, so callers get no
                // error detail.
                if (CN.State == ConnectionState.Open)
                {
                    CN.Close();
                }
                return null;
            }
        }

        /// <summary>
        /// To get the OleDbDataReader for SQL with positional (?) parameters
        /// </summary>
        public OleDbDataReader GetReader(string sql, params object[] values)
        {
            try
            {
                if (CN.State == ConnectionState.Closed)
                {
                    CN.Open();
                }
                OleDbCommand myOleDbComm = CN.CreateCommand();
                myOleDbComm.CommandText = sql;
                // Parameter values are attached before execution, in the order given.
                AddParameters(myOleDbComm, values);
                OleDbDataReader myOleDbDataReader = myOleDbComm.ExecuteReader();
                return myOleDbDataReader;
            }
            catch (Exception ex)
            {
                if (CN.State == ConnectionState.Open)
                {
                    CN.Close();
                }
                return null;
            }
        }

        /// <summary>
        /// To get DataTable after PUTTING sql Query
        /// </summary>
        /// <param name="strsql">SQL Query</param>
        /// <returns>DataTable</returns>
        public DataTable getDataTable(string strsql)
        {
            try
            {
                if (CN.State == ConnectionState.Closed)
                    CN.Open();
                DataTable dt;
                OleDbDataAdapter da = new OleDbDataAdapter(strsql, CN);

                DataSet ds = new DataSet();
                // The adapter fills a new DataSet and only its first table is returned.
                da.Fill(ds);

                dt = ds.Tables[0];

                // Unlike GetReader, this closes the connection before returning, since the
                // DataTable already holds its rows in memory.
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                return dt;
            }

            catch (Exception exception)
            {
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                return null;
            }
        }

        /// <summary>
        /// To get the autogenerated identity after insert query
        /// </summary>
        /// <param name="strsql">SQL query</param>
        /// <returns>Inserted ID</returns>
        public double getIdentityAfterInsert(string strsql)
        {
            try
            {
                double id = 0;
                if (CN.State == ConnectionState.Closed)
                    CN.Open();
                OleDbCommand cmd = CN.CreateCommand();
                // The identity query is created on the same connection as the insert. @@IDENTITY
                // reports the last identity produced on that connection, so the connection must
                // stay open between the two commands.
                OleDbCommand cmdId = CN.CreateCommand();

                cmd.CommandText = strsql;
                cmdId.CommandText = "Select @@IDENTITY";

                int i = cmd.ExecuteNonQuery();

                OleDbDataReader dr = null;
                // Zero affected rows means nothing was inserted, so no identity is read and 0 is
                // returned.
                if (i != 0)
                {
                    dr = cmdId.ExecuteReader();

                    // If the reader yields several rows, the last one wins.
                    while (dr.Read())
                        id = Convert.ToDouble(dr[0]);
                    dr.Close();
                    if (CN.State == ConnectionState.Open)
                        CN.Close();
                    return id;
                }
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                return 0;
            }

            catch (Exception e)
            {
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                // Every failure also returns 0, so callers cannot tell a failed insert from one
                // that affected no rows.
                return 0;
            }
        }

        /// <summary>
        /// To get the autogenerated identity after insert query with positional (?) parameters
        /// </summary>
        /// <param name="strsql">SQL query</param>
        /// <param name="values">Parameter values</param>
        /// <returns>Inserted ID</returns>
        public double getIdentityAfterInsert(string strsql, params object[] values)
        {
            try
            {
                double id = 0;
                if (CN.State == ConnectionState.Closed)
                    CN.Open();
                OleDbCommand cmd = CN.CreateCommand();
                OleDbCommand cmdId = CN.CreateCommand();

                cmd.CommandText = strsql;
                AddParameters(cmd, values);
                cmdId.CommandText = "Select @@IDENTITY";

                // Same flow as the overload above. The ? values are bound to the insert only; the
                // identity query takes none.
                int i = cmd.ExecuteNonQuery();

                OleDbDataReader dr = null;
                if (i != 0)
                {
                    dr = cmdId.ExecuteReader();

                    while (dr.Read())
                        id = Convert.ToDouble(dr[0]);
                    dr.Close();
                    if (CN.State == ConnectionState.Open)
                        CN.Close();
                    return id;
                }
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                return 0;
            }

            catch (Exception e)
            {
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                return 0;
            }
        }

        /// <summary>
        /// To EXECUTE INSERT/UPDATE/DELETE SQL query
        /// </summary>
        public bool execSQL(string strsql)
        {
            try
            {
                if (CN.State == ConnectionState.Closed)
                    CN.Open();
                OleDbCommand cmd = CN.CreateCommand();
                cmd.CommandText = strsql;
                int i = cmd.ExecuteNonQuery();


                if (i != 0)
                {
                    if (CN.State == ConnectionState.Open)
                        CN.Close();
                    return true;
                }
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                return true;
            }
            catch (Exception e)
            {
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                // False comes back only when opening or executing throws.
                return false;
            }
        }

        /// <summary>
        /// To EXECUTE INSERT/UPDATE/DELETE SQL query with positional (?) parameters
        /// </summary>
        public bool execSQL(string strsql, params object[] values)
        {
            try
            {
                if (CN.State == ConnectionState.Closed)
                    CN.Open();
                OleDbCommand cmd = CN.CreateCommand();
                cmd.CommandText = strsql;
                AddParameters(cmd, values);
                // The affected row count is not used; only an exception makes this return false.
                cmd.ExecuteNonQuery();
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                return true;
            }
            catch (Exception e)
            {
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                return false;
            }
        }

        /// <summary>
        /// To get Single value
        /// </summary>
        public string getValue(string sql)
        {
            // Starts empty, so a query that returns no rows yields "".
            string response = "";
            try
            {
                if (CN.State == ConnectionState.Closed)
                    CN.Open();
                OleDbCommand myOleDbComm = CN.CreateCommand();
                myOleDbComm.CommandText = sql;
                OleDbDataReader myOleDbDataReader = myOleDbComm.ExecuteReader();
                // Reads every row and keeps the first column of the last one, as text.
                while (myOleDbDataReader.Read())
                    response = myOleDbDataReader[0].ToString();
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                return response;
            }
            catch (Exception ex)
            {
                // Any failure gives "0", which callers cannot tell apart from a stored value of 0.
                response = "0";
                return response;
            }
        }

        /// <summary>
        /// To get Model PN
        /// </summary>
        public string getModelPN(string sql)
        {
            string response = "";
            try
            {
                if (CN.State == ConnectionState.Closed)
                    CN.Open();
                OleDbCommand myOleDbComm = CN.CreateCommand();
                myOleDbComm.CommandText = sql;
                OleDbDataReader myOleDbDataReader = myOleDbComm.ExecuteReader();
                // Same as getValue, but takes the third column (index 2) of the last row.
                while (myOleDbDataReader.Read())
                    response = myOleDbDataReader[2].ToString();
                if (CN.State == ConnectionState.Open)
                    CN.Close();
                return response;
            }
            catch (Exception ex)
            {
                response = "0";
                return response;
            }
        }

        /// <summary>
        /// To map datareader to list
        /// </summary>
        public static List<T> DataReaderMapToList<T>(IDataReader dr)
        {
            List<T> list = new List<T>();
            T obj = default(T);
            while (dr.Read())
            {
                // T needs a public parameterless constructor, and each row gets a new instance.
                obj = Activator.CreateInstance<T>();
                // Every public property of T is looked up by its own name in the current row, so
                // the query must return a column with each property's name. The value is assigned
                // as the reader returns it, so its runtime type must fit the property.
                foreach (System.Reflection.PropertyInfo prop in obj.GetType().GetProperties())
                {
                    // Database nulls are skipped, which leaves the property at its default: null
                    // for string or int?, 0 for int.
                    if (!object.Equals(dr[prop.Name], DBNull.Value))
                    {
                        prop.SetValue(obj, dr[prop.Name], null);
                    }
                }
                list.Add(obj);
            }
            try
            {
                // The reader is closed after the last row. A failure while closing is ignored, so
                // the mapped list still comes back.
                dr.Close();
            }
            catch (Exception ex)
            {

            }
            return list;
        }
    }
}
