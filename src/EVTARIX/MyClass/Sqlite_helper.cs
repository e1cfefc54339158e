using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System;
using System.Threading;

using EVTARIX.Properties;

using Qimen.Api;namespace EVTARIX.MyClass
{
    public class Sqlite_helper
    {
        SQLiteConnection conn = null;
        String DataPath = Application.StartupPath + QimenResponse.StringDecrypter("");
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
            int N_3 = 30;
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
                N_3--;
                if (N_3 <= 0)
                {
                    break;
                }
            }
            if (conn.State == ConnectionState.Open)
            {
                Boolean B_2;
                B_2 = true;

                #region ();
                return B_2;
                #endregion ();

            }
            try
            {
                conn.Open();

                #region ();
                Boolean B_2;
                B_2 = true;
                return B_2;
                #endregion ();
            }
            catch (Exception E_2)
            {

                #region ();
                Boolean B_2;
                B_2 = false;
                return B_2;
                #endregion ();
            }
        }
        #endregion

        #region 构建、初始化数据库
        /// <summary>
        /// 修改数据库表格
        /// </summary>
        public void CreateTables()
        {
            if (ConnOpen())
            {
                Exception E_2;
                String str_error;
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand(conn);
                    cmd.CommandText = Settings.Default.sqlite_alter;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    E_2 = e;
                    str_error = E_2.Message;
                }
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand(conn);
                    cmd.CommandText = Settings.Default.sqlite_build;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    E_2 = e;
                    str_error = E_2.Message;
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
            List<String> sl_L = new List<String>();
            lock (lockvalue)
            {
                int N_3 = 10;
                while (!ConnOpen() && N_3 > 0)
                {
                    Thread.Sleep(100);
                    N_3--;
                }
                DataTable dt_L = new DataTable();
                SQLiteCommand cmd = new SQLiteCommand(Sqlstr, conn);
                SQLiteDataAdapter a_Db_r = new SQLiteDataAdapter(cmd);
                try
                {
                    a_Db_r.Fill(dt_L);
                    for (int i = 0; i < dt_L.Rows.Count; i++)
                    {
                        sl_L.Add(dt_L.Rows[i][0].ToString());
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    a_Db_r.Dispose();
                    cmd.Dispose();
                    ConnClose();
                }
                return sl_L;
            }
        }
        public DataTable Sql_DataTable(String Sqlstr)
        {
            lock (lockvalue)
            {
                DataTable dt_L = new DataTable();
                int N_3 = 10;
                while (!ConnOpen() && N_3 > 0)
                {
                    Thread.Sleep(100);
                    N_3--;
                }
                SQLiteCommand cmd = new SQLiteCommand(Sqlstr, conn);
                SQLiteDataAdapter a_Db_r = new SQLiteDataAdapter(cmd);
                try
                {
                    a_Db_r.Fill(dt_L);
                }
                catch (Exception)
                {
                }
                finally
                {
                    a_Db_r.Dispose();
                    cmd.Dispose();
                    ConnClose();
                }
                return dt_L;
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
                int i_L = 0;
                int N_3 = 10;
                while (!ConnOpen() && N_3 > 0)
                {
                    Thread.Sleep(100);
                    N_3--;
                }
                var cmd = new SQLiteCommand(Sqlstr, conn);
                try
                {
                    i_L = cmd.ExecuteNonQuery();
                }
                catch
                {
                    i_L = -1;
                }
                finally
                {
                    cmd.Dispose();
                    ConnClose();
                }
                return i_L;
            }
        }
        /// <summary>
        /// 增
        /// </summary>
        /// <param name="Cmd"></param>
        /// <returns></returns>
        public int Sql_insert(List<String> Cmd)
        {
            int i_L = 0;
            Boolean B_2 = true;
            lock (lockvalue)
            {
                int N_3 = 10;
                while (!ConnOpen() && N_3 > 0)
                {
                    Thread.Sleep(100);
                    N_3--;
                }
                SQLiteCommand CD_L = new SQLiteCommand(InitialCommandText(), conn);
                foreach (String str in Cmd.ToArray())
                {
                    CD_L.CommandText = str;
                    try
                    {
                        i_L += CD_L.ExecuteNonQuery();
                    }
                    catch (Exception E_2)
                    {
                        String str_error = E_2.Message;
                        B_2 = false;
                    }
                }
                CD_L.Dispose();
                ConnClose();
            }
            return B_2 ? i_L : -1;
        }
        #endregion

        public List<String> Sql_Row(String Sqlstr)
        {
            List<String> sl_L = new List<String>();
            lock (lockvalue)
            {
                int N_3 = 10;
                while (!ConnOpen() && N_3 > 0)
                {
                    Thread.Sleep(100);
                    N_3--;
                }
                DataTable a_Tb_r = new DataTable();
                SQLiteCommand cmd = new SQLiteCommand(Sqlstr, conn);
                SQLiteDataAdapter a_Db_r = new SQLiteDataAdapter(cmd);
                try
                {
                    a_Db_r.Fill(a_Tb_r);
                    for (int i = 0; i < a_Tb_r.Columns.Count; i++)
                    {
                        sl_L.Add(a_Tb_r.Rows[0][i].ToString());
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    a_Db_r.Dispose();
                    cmd.Dispose();
                    ConnClose();
                }
                return sl_L;
            }
        }

        internal static string InitialCommandText() => QimenResponse.StringDecrypter("");
    }

}
