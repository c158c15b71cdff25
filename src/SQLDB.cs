/*
 * Wraps one SqlConnection in a cursor-style helper: each statement opens the connection, fills a
 * DataSet through a SqlDataAdapter and closes it again. Fetch methods store the result in rsData,
 * and callers walk its first table with FetchFirst, EOF, Value and FetchNext, which share RowIndex
 * and rsEOF, so one result can be walked at a time. Batch methods collect statements into one
 * string that BatchExec sends in a single round trip. Errors are kept in lastError rather than
 * thrown, and statement errors other than timeouts are also shown in a message box.
 */
using System;
using System.Windows.Forms;

namespace DegreePlanner
{
    class SQLDB
    {
        #region Init

        private readonly System.Data.SqlClient.SqlConnection DBCon;

        public SQLDB(string ConnectionString)
        {
            this.DBCon = new System.Data.SqlClient.SqlConnection();
            DBCon.ConnectionString = ConnectionString;
        }

        #endregion Init

        #region Location Dependant

        /// <summary>
        /// Position in the first table of rsData; reset to 0 by FetchFirst, FetchExists and
        /// BatchExec with a record set, advanced by FetchNext.
        /// </summary>
        private int RowIndex;

        private System.Data.DataSet rsData;
        /// <summary>
        /// True once RowIndex is past the last row, or when the result is empty or failed; Value
        /// returns "" while it is set.
        /// </summary>
        private bool rsEOF;

        public System.Data.DataSet RecordSet()
        {
            return rsData;
        }

        public bool EOF()
        {
            return rsEOF;
        }

        #endregion Location Dependant

        #region Misc

        private string lastError = string.Empty;

        #endregion Misc

        #region Batches

        /// <summary>
        /// Must be called before each batch: it replaces whatever SQLStatement held, and BatchExec
        /// does not clear it afterwards.
        /// </summary>
        public void BatchInit()
        {
            // set nocount on suppresses the rows-affected counts of the batched statements;
            // BatchExec appends set nocount off at the end.
            SQLStatement = "set nocount on\r\n";
        }

        private string SQLStatement = "";

        public void BatchAdd(string Data)
        {
            SQLStatement = SQLStatement + Data + Environment.NewLine;
        }

        public long BatchExec(bool RetRecSet)
        {
            long Ret = -1;

            SQLStatement = SQLStatement + "set nocount off\r\n";

            try
            {
                // With RetRecSet the first table of the result becomes the current record set for
                // Value and FetchNext; otherwise the result is discarded.
                if (RetRecSet)
                {
                    RowIndex = 0;
                    if (rsData != null)
                        rsData.Clear();

                    rsData = ExecuteStatement(SQLStatement);
                    rsEOF = rsData.Tables[0].Rows.Count == 0;
                }
                else
                {
                    ExecuteStatement(SQLStatement);
                }
            }
            catch (Exception Ex)
            {
                lastError = Ex.Message;
                Ret = -1;
            }

            return Ret;
        }

        public long BatchExec()
        {
            return BatchExec(false);
        }

        /// <summary>
        /// Returns null for an empty statement or any non-timeout error, after showing the SQL in a
        /// message box; the fetches then read no rows.
        /// </summary>
        private System.Data.DataSet ExecuteStatement(string SQLStatement)
        {
            System.Data.DataSet ret = new System.Data.DataSet();
            System.Data.SqlClient.SqlDataAdapter ADB = new System.Data.SqlClient.SqlDataAdapter();

            if (SQLStatement.Length == 0)
            {
                lastError = "NO SQL PASSED";
                return null;
            }

            while (true)
            {
                // DBConnect closes any open connection first, so each attempt, including a retry,
                // starts on a freshly opened connection.
                DBConnect();

                try
                {
                    System.Data.SqlClient.SqlCommand SC = new System.Data.SqlClient.SqlCommand(SQLStatement, DBCon);
                    SC.CommandTimeout = 3600;
                    ADB.SelectCommand = SC;
                    ADB.Fill(ret);
                    ADB.Dispose();
                    DBClose();

                    return ret;
                }
                catch (Exception Ex)
                {
                    // A message containing "timeout" in any letter case closes the connection and
                    // the loop runs the same statement again, with no limit on attempts.
                    if (Ex.Message.ToLower().Contains("timeout"))
                    {
                        DBClose();
                    }
                    else
                    {
                        lastError = Ex.Message;
                        MessageBox.Show(string.Format("SQL Error: {0} SQL Query: {1}", lastError, SQLStatement), "SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DBClose();
                        return null;
                    }
                }
            }
        }

        #endregion Batches

        #region Connection

        public void DBConnect()
        {
            DBClose();
            try
            {
                DBCon.Open();
            }
            catch (Exception Ex)
            {
                lastError = Ex.Message;
            }
        }

        public void DBClose()
        {
            if (DBCon.State != System.Data.ConnectionState.Closed)
            {
                try
                {
                    DBCon.Close();
                }
                catch (Exception Ex)
                {
                    lastError = Ex.Message;
                }
            }
        }

        #endregion Connection

        #region Fetch

        public void FetchClose()
        {
            RowIndex = 0;
            if (rsData != null)
                rsData.Clear();
        }

        public bool FetchExists(string SQLStatement)
        {
            RowIndex = 0;
            // The caller's query becomes a subquery, so a successful result is one cell: for
            // example "select 1 from lodge where lodgeno = 5" gives true when such a lodge exists.
            rsData = ExecuteStatement(string.Format("if exists ({0}) select 1 else select 0",SQLStatement));

            // Convert.ToBoolean turns the 1 or 0 into true or false; a failed statement gives
            // false.
            return rsData != null && System.Convert.ToBoolean(rsData.Tables[0].Rows[0][0]);
        }

        public bool FetchFirst(string SQLStatement)
        {
            RowIndex = 0;
            rsData = ExecuteStatement(SQLStatement);
            // Sets EOF for an empty or failed result; the return value is always true.
            rsEOF = rsData == null || !(RowIndex < rsData.Tables[0].Rows.Count);
            return true;
        }

        public void FetchNext()
        {
            RowIndex = RowIndex + 1;
            // Only the first table is walked; after the last row RowIndex equals the row count and
            // EOF turns true.
            rsEOF = !(RowIndex < rsData.Tables[0].Rows.Count);
        }

        /// <summary>
        /// Returns DefaultValue only when there are no rows or the statement failed; a null first
        /// cell becomes "" through ToString.
        /// </summary>
        public string FetchValue(string SQLStatement, string DefaultValue)
        {
            string Ret;
            rsData = ExecuteStatement(SQLStatement);
            if (rsData != null && rsData.Tables[0].Rows.Count > 0)
            {
                Ret = rsData.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                Ret = DefaultValue;
            }
            return Ret;
        }

        public int FetchValue(string SQLStatement, int DefaultValue)
        {
            int Ret;
            rsData = ExecuteStatement(SQLStatement);
            if (rsData != null && rsData.Tables[0].Rows.Count > 0)
            {
                // A database NULL in the first cell also yields DefaultValue; otherwise
                // Convert.ToInt32 accepts numeric or numeric-string values, so "42" gives 42.
                if (rsData.Tables[0].Rows[0][0] == DBNull.Value)
                {
                    Ret = DefaultValue;
                }
                else
                {
                    Ret = System.Convert.ToInt32(rsData.Tables[0].Rows[0][0]);
                }
            }
            else
            {
                Ret = DefaultValue;
            }
            return Ret;
        }

        #endregion Fetch

        #region Get

        public System.Data.SqlClient.SqlConnection GetConnection()
        {
            return DBCon;
        }

        public string Value(string FieldName)
        {
            if (rsEOF)
            {
                return "";
            }
            else
            {
                // Column lookup by name is not case-sensitive by default in a DataTable, so
                // "TheDate" matches a column named thedate; TrimEnd drops the trailing padding of
                // fixed-width char columns.
                return rsData.Tables[0].Rows[RowIndex][FieldName].ToString().TrimEnd();
            }
        }

        #endregion Get
    }
}
