using System;
using System.Configuration;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ZKBak
{
    public partial class Form_Main : Form
    {
        private int iLogIndex = 0;

        public Form_Main()
        {
            InitializeComponent();
        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            Helper.InitDataGridViewColumn_MachineData(dataGridView_MachineData);
            Helper.InitDataGridViewColumn_MachineData2(dataGridView_MachineData2);
            Helper.InitDataGridViewColumn_Log(dataGridView_Log);

            string strDBFileName = Program.GetSetDBFileName();
            if (strDBFileName == "")
            {
                // No file is set yet: the user chooses it, and it is saved for the next start.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Access数据库(*.mdb)|*.mdb";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                strDBFileName = dlg.FileName;
                Program.config.AppSettings.Settings.Remove(Program.Key_DBFileName);
                Program.config.AppSettings.Settings.Add(Program.Key_DBFileName, strDBFileName);
                Program.config.Save(ConfigurationSaveMode.Modified);
            }

            if (Database.Open(strDBFileName, ""))
            {
                ShowData("");
            }
        }

        private void Form_Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            Database.Close();
        }

        /// <summary>
        /// An empty card number shows everyone's results. A null table means the query failed and
        /// Database has shown why, so it is not bound.
        /// </summary>
        private void ShowData(string strTestCardNO)
        {
            DataTable dt = strTestCardNO == "" ? Database.GetAllData() : Database.GetAllDataByStuNO(strTestCardNO);
            if (dt != null)
            {
                dataGridView_MachineData.DataSource = dt;
            }
            DataTable dt2 = strTestCardNO == "" ? Database.GetAllData2() : Database.GetAllDataByStuNO2(strTestCardNO);
            if (dt2 != null)
            {
                dataGridView_MachineData2.DataSource = dt2;
            }
        }

        private void button_Query_Click(object sender, EventArgs e)
        {
            ShowData(textBox_TestCardNO.Text);
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            string strTestCardNO = textBox_TestCardNO.Text;
            int iMachineNO = (int)numericUpDown_MachineNO.Value;
            string strMachineName = string.Empty;
            string strUnit = string.Empty;
            string strDescribe;
            try
            {
                // InsertOneRec catches nothing: a closed database or a SQL error ends up here.
                Database.InsertOneRec(strTestCardNO, iMachineNO, textBox_TestValue.Text);
                int iBigGood;
                Database.GetMachineInfo(iMachineNO, out strMachineName, out strUnit, out iBigGood);
                ShowData(strTestCardNO);
                strDescribe = "保存成功";
            }
            catch (Exception err)
            {
                strDescribe = err.Message;
            }
            iLogIndex++;
            dataGridView_Log.Rows.Add(iLogIndex, strTestCardNO, strMachineName, textBox_TestValue.Text + strUnit, strDescribe);
        }

        /// <summary>
        /// TestValue comes back as the ASCII bytes it was stored as, and is shown as text.
        /// </summary>
        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            byte[] bytevalue = e.Value as byte[];
            if (bytevalue != null)
            {
                e.Value = Encoding.ASCII.GetString(bytevalue);
                e.FormattingApplied = true;
            }
        }
    }
}
