/*
 * Runs raw SQL text against a SQLite file, using one lazily built connection per instance. Every
 * public method except CreateTables takes a static lock shared by all instances. It then retries
 * ConnOpen up to ten times, 100 ms apart, runs its statement and closes the connection again.
 * Errors are absorbed rather than thrown. Queries return whatever they collected, Sql_Execute
 * returns -1, and Sql_insert returns -1 if any statement failed. CreateTables runs the alter
 * script and then the build script from settings.
 */
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System;
using System.Threading;

using EVTARIX.Properties;

using Qimen.Api;

namespace EVTARIX.MyClass
{
    public class Sqlite_helper
    {
        /// <summary>
        /// Built once by ConnOpen and then reused. ConnClose closes it but keeps the object, so the
        /// next ConnOpen reopens the same instance.
        /// </summary>
        SQLiteConnection conn = null;
        /// <summary>
        /// Used as the data source when ConnOpen first builds the connection.
        /// </summary>
        String DataPath = Application.StartupPath + QimenResponse.StringDecrypter("");
        /// <summary>
        /// It is static, so the lock serialises calls across every Sqlite_helper instance, not only
        /// this one.
        /// </summary>
        private static object lockvalue = 0;

        #region 数据库连接操作
        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        void ConnClose()
        {
            if (conn != null)
            {
                while (conn.State == (ConnectionState.Connecting | ConnectionState.Executing | ConnectionState.Fetching))
                {
                    Thread.Sleep(100);
                }
                // ClearAllPools releases pooled handles for every SQLite connection in the
                // process, not just this one, each time a method finishes.
                SQLiteConnection.ClearAllPools();
                conn.Close();
            }
        }
        /// <summary>
        /// 打开数据库联接
        /// </summary>
        /// <returns></returns>
        bool ConnOpen()
        {
            // Caps the busy-wait below at 30 polls of 100 ms, about 3 seconds.
            int tries = 30;
            // The connection is created once with pooling on, and later calls reuse it.
            if (conn == null)
            {
                SQLiteConnectionStringBuilder sqb = new SQLiteConnectionStringBuilder();
                sqb.DataSource = DataPath;
                sqb.Pooling = true;
                conn = new SQLiteConnection();
                conn.ConnectionString = sqb.ToString();
            }
            for (; conn.State == (ConnectionState.Connecting | ConnectionState.Executing | ConnectionState.Fetching);)
            {
                Thread.Sleep(100);
                tries--;
                if (tries <= 0)
                {
                    break;
                }
            }
            // A connection that is already open counts as success, so Open is not called a second
            // time.
            if (conn.State == ConnectionState.Open)
            {
                return true;
            }
            // Any exception from Open becomes false, and the callers' retry loops depend on that.
            try
            {
                conn.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 构建、初始化数据库
        /// <summary>
        /// 修改数据库表格
        /// </summary>
        public void CreateTables()
        {
            // If the connection cannot be opened, neither script runs and nothing is reported.
            if (ConnOpen())
            {
                String str_error;
                // sqlite_alter runs first. Its failure is caught, so sqlite_build still runs. Each
                // error message is kept in str_error only.
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand(conn);
                    cmd.CommandText = Settings.Default.sqlite_alter;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    str_error = e.Message;
                }
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand(conn);
                    cmd.CommandText = Settings.Default.sqlite_build;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    str_error = e.Message;
                }
            }
        }
        #endregion

        #region 数据库 执行 查询语句
        /// <summary>
        /// 返回查询的第一列数据集
        /// </summary>
        /// <param name="Sqlstr"></param>
        /// <returns></returns>
        public List<String> Sql_Column(String Sqlstr)
        {
            List<String> values = new List<String>();
            lock (lockvalue)
            {
                int tries = 10;
                // After the tenth failed attempt, the loop falls through without reporting it and
                // the query still runs.
                while (!ConnOpen() && tries > 0)
                {
                    Thread.Sleep(100);
                    tries--;
                }
                DataTable table = new DataTable();
                SQLiteCommand cmd = new SQLiteCommand(Sqlstr, conn);
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                try
                {
                    adapter.Fill(table);
                    // Only the first column of each row is collected, as text. For rows (1,'a')
                    // and (2,'b') the result is ["1","2"], and a DBNull becomes "".
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        values.Add(table.Rows[i][0].ToString());
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The finally block closes the connection on every path, so each call opens
                    // and closes it afresh.
                    adapter.Dispose();
                    cmd.Dispose();
                    ConnClose();
                }
                return values;
            }
        }
        /// <summary>
        /// Returns the whole result set. An exception from Fill is swallowed and the same table
        /// instance is returned, which may be empty.
        /// </summary>
        public DataTable Sql_DataTable(String Sqlstr)
        {
            lock (lockvalue)
            {
                DataTable table = new DataTable();
                int tries = 10;
                while (!ConnOpen() && tries > 0)
                {
                    Thread.Sleep(100);
                    tries--;
                }
                SQLiteCommand cmd = new SQLiteCommand(Sqlstr, conn);
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                try
                {
                    adapter.Fill(table);
                }
                catch (Exception)
                {
                }
                finally
                {
                    adapter.Dispose();
                    cmd.Dispose();
                    ConnClose();
                }
                return table;
            }
            
        }
        #endregion

        #region 数据库 执行 增、删、改等语句
        /// <summary>
        /// 数据库执行语句
        /// </summary>
        /// <param name="Sqlstr"></param>
        /// <returns></returns>
        public int Sql_Execute(String Sqlstr)
        {
            lock (lockvalue)
            {
                int count = 0;
                int tries = 10;
                while (!ConnOpen() && tries > 0)
                {
                    Thread.Sleep(100);
                    tries--;
                }
                var cmd = new SQLiteCommand(Sqlstr, conn);
                try
                {
                    // Returns the affected-row count from ExecuteNonQuery. Any exception is turned
                    // into -1, which is the only sign of failure a caller gets.
                    count = cmd.ExecuteNonQuery();
                }
                catch
                {
                    count = -1;
                }
                finally
                {
                    cmd.Dispose();
                    ConnClose();
                }
                return count;
            }
        }
        /// <summary>
        /// 增
        /// </summary>
        /// <param name="statements"></param>
        /// <returns></returns>
        public int Sql_insert(List<String> statements)
        {
            int count = 0;
            Boolean allDone = true;
            lock (lockvalue)
            {
                int tries = 10;
                while (!ConnOpen() && tries > 0)
                {
                    Thread.Sleep(100);
                    tries--;
                }
                // One command object is reused for every statement. Its initial text is replaced
                // before anything runs.
                SQLiteCommand cmd = new SQLiteCommand(InitialCommandText(), conn);
                // Loops over a ToArray copy. Each statement runs on its own with no transaction,
                // so a failure leaves earlier statements applied and the loop carries on.
                foreach (String str in statements.ToArray())
                {
                    cmd.CommandText = str;
                    try
                    {
                        count += cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        String str_error = e.Message;
                        allDone = false;
                    }
                }
                cmd.Dispose();
                ConnClose();
            }
            // Statements affecting 1, 2 and 1 rows return 4. If any of them throws, -1 comes back
            // even though the others took effect. An empty list returns 0.
            return allDone ? count : -1;
        }
        #endregion

        public List<String> Sql_Row(String Sqlstr)
        {
            List<String> values = new List<String>();
            lock (lockvalue)
            {
                int tries = 10;
                while (!ConnOpen() && tries > 0)
                {
                    Thread.Sleep(100);
                    tries--;
                }
                DataTable table = new DataTable();
                SQLiteCommand cmd = new SQLiteCommand(Sqlstr, conn);
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                try
                {
                    adapter.Fill(table);
                    // Reads the first row only, one string per column. With no rows, Rows[0]
                    // throws on the first pass, the catch swallows it, and an empty list is
                    // returned.
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        values.Add(table.Rows[0][i].ToString());
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    adapter.Dispose();
                    cmd.Dispose();
                    ConnClose();
                }
                return values;
            }
        }

        /// <summary>
        /// Gives the initial command text for Sql_insert, which is overwritten before any statement
        /// runs.
        /// </summary>
        internal static string InitialCommandText() => QimenResponse.StringDecrypter("");
    }

}
