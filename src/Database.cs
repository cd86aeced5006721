/*
 * Keeps one shared OleDb connection to a password-protected Jet database and runs every read and
 * write over it, so Open has to succeed before any other call. InsertOneRec stores a test value as
 * ASCII bytes against a card and machine number, and GetMachineInfo reads one MachineInfo row into
 * out parameters. The four query methods fill a DataTable from MachineData left-joined to
 * MachineInfo, and the variants ending in 2 give every column a 2 suffix. Failures show a message
 * box and return false or null, except in InsertOneRec, which lets exceptions reach the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

namespace ZKBak
{
    public class Database
    {
        public static string strDBPath;
        public static string strConnection;
        /// <summary>
        /// The single connection every command in this class runs on; it is created once and
        /// reopened in place by Open.
        /// </summary>
        public static OleDbConnection conn = new OleDbConnection();
        public static bool Open(string strDBName, string strPW)
        {
            try
            {
                // An open connection rejects a new ConnectionString, so it is closed first; this
                // lets Open switch to another file or password.
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }

                // Both values are wrapped in single quotes, so a path containing spaces stays one
                // value.
                strConnection = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Jet OLEDB:DataBase Password='{1}'"
                    , strDBName, strPW);

                conn.ConnectionString = strConnection;
                conn.Open();
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }

        public static void Close()
        {
            if (conn != null)
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        public static int InsertOneRec(string strStuNO, int iMachineNO, string strValue)
        {

            // ASCII turns each character outside its range into '?', so "12.5" becomes 4 bytes but
            // non-ASCII text is not kept.
            byte[] bytevalue = System.Text.Encoding.ASCII.GetBytes(strValue);

            // The machine number goes in as a literal, e.g. 3 gives
            // values(@TestCardNO,3,@TestValue). OleDb binds parameters by position, not by name,
            // so the two Add calls below must stay in the order their placeholders appear.
            string strSql = string.Format("Insert into MachineData(TestCardNO,MachineNO,TestValue) values(@TestCardNO,{0},@TestValue)"
                                         , iMachineNO
                                         );
            
            OleDbCommand cmd = new OleDbCommand(strSql, Database.conn);
            // A null card number is sent as an empty string.
            cmd.Parameters.AddWithValue("@TestCardNO", strStuNO ?? string.Empty);
            cmd.Parameters.Add("@TestValue",OleDbType.Binary,bytevalue.Length).Value = bytevalue;
            // Returns the affected row count, 1 for a successful insert; nothing here catches a
            // failure.
            return cmd.ExecuteNonQuery();

            
        }

        public static bool GetMachineInfo(int iMachineNO, out string strMachineName, out string strUnit, out int iBigGood)
        {
            // Out values are reset first so every return path, including the catch, leaves them
            // defined.
            strMachineName = string.Empty;
            strUnit = string.Empty;
            iBigGood = 0;
            OleDbDataReader dr = null;
            try
            {
                string strSql
                    = string.Format("select * from MachineInfo where MachineNO={0}", iMachineNO);
                OleDbCommand cmd = new OleDbCommand(strSql, Database.conn);
                dr = cmd.ExecuteReader();
                // Only the first matching row is read; further rows with the same MachineNO are
                // ignored.
                if (dr.Read())
                {
                    
                    strMachineName = dr["MachineName"].ToString();
                    strUnit = dr["unit"].ToString();
                    // An empty or non-numeric BigGood throws here. The catch then closes the reader
                    // and returns false, even though the name and unit are already filled in.
                    iBigGood = int.Parse(dr["BigGood"].ToString());

                    dr.Close();
                    
                    return true;
                }
                else
                {
                    dr.Close();
                    return false;
                }

            }
            catch (Exception err)
            {
                // The reader is still null when ExecuteReader itself threw.
                if (dr != null)
                {
                    dr.Close();
                }
                // Unlike the other methods, this shows the full exception text with its stack
                // trace.
                MessageBox.Show(err.ToString());
                return false;
            }
        }

        public static DataTable GetAllData()
        {
            try
            {
                // The left join keeps readings whose machine has no MachineInfo row, with
                // MachineName null; CStr makes MachineNO a text column.
                string strSql = String.Format("Select TestCardNO,b.MachineName as MachineName,CStr(a.MachineNO) as MachineNO,TestValue from MachineData as a left join MachineInfo as b on a.MachineNO=b.MachineNO  order by NOAuto"
                                             );
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(strSql, conn);
                da.Fill(dt);

                return dt;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                // Callers get null, not an empty table, on failure.
                return null;
            }
        }

        public static DataTable GetAllData2()
        {
            try
            {
                // Same query as GetAllData with every column aliased with a 2 suffix, the names
                // InitDataGridViewColumn_MachineData2 binds to.
                string strSql = String.Format("Select TestCardNO as TestCardNO2,b.MachineName as MachineName2,CStr(a.MachineNO) as MachineNO2,TestValue as TestValue2 from MachineData as a left join MachineInfo as b on a.MachineNO=b.MachineNO  order by NOAuto"
                                             );
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(strSql, conn);
                da.Fill(dt);

                return dt;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }

        public static DataTable GetAllDataByStuNO(string strTestCardNO)
        {
            try
            {
                string strSql = "Select TestCardNO,b.MachineName as MachineName,CStr(a.MachineNO) as MachineNO,TestValue from MachineData as a left join MachineInfo as b on a.MachineNO=b.MachineNO" +
                                " where TestCardNO=@TestCardNO order by NOAuto";
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(strSql, conn);
                // This is the only placeholder, so position and name agree; a null card number
                // matches rows with an empty TestCardNO.
                da.SelectCommand.Parameters.AddWithValue("@TestCardNO", strTestCardNO ?? string.Empty);
                da.Fill(dt);

                return dt;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }

        public static DataTable GetAllDataByStuNO2(string strTestCardNO)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Collapses the card's readings to one row per machine: group by uses the text
                // MachineNO alias from the inner query, and Last takes each column from the last
                // row Jet returns in its group, e.g. three readings on machine 3 become one row.
                // The inner query has no order by, so that row follows Jet's record order.
                sb.Append(" select last(TestCardNO) as TestCardNO2,last(MachineName) as MachineName2, last(MachineNO) as MachineNO2,last(TestValue) as TestValue2 ");
                sb.Append(" from ");
                sb.Append(" ( ");

                sb.Append(" Select TestCardNO,b.MachineName as MachineName,CStr(a.MachineNO) as MachineNO,TestValue ");
                sb.Append(" from MachineData as a left join MachineInfo as b ");
                sb.Append(" on a.MachineNO=b.MachineNO ");
                sb.Append(" where TestCardNO=@TestCardNO ");
                sb.Append(" ) ");
                sb.Append(" as TempTable "); 
                sb.Append(" group by MachineNO ");
               
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(sb.ToString(), conn);
                da.SelectCommand.Parameters.AddWithValue("@TestCardNO", strTestCardNO ?? string.Empty);
                da.Fill(dt);

                return dt;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }
    }
}
