/*
 * Sets up the columns of a DataGridView for four layouts. Each method first turns off adding and
 * deleting rows, selects whole rows and clears existing columns, so calling it again rebuilds the
 * grid rather than appending; every column fills the width. The upload and log layouts are
 * unbound, with a checkbox as the only editable column in the upload grid. The two machine-data
 * layouts switch off automatic column generation and bind each column through DataPropertyName to
 * the aliases returned by Database's GetAllData queries, plain or suffixed with 2. Column Name is
 * the key for reaching cells in code and differs from the bound name in some columns.
 */
using System.Windows.Forms;

namespace ZKBak
{
    public class Helper
    {
        /// <summary>
        /// Columns here carry no DataPropertyName and AutoGenerateColumns is left unchanged, so
        /// only values written to cells directly show up. Order is check, IndexNO, ClassName,
        /// StuCount.
        /// </summary>
        public static void InitDataGridViewColumn_Upload(DataGridView dataGridView1)
        {
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Columns.Clear();
            DataGridViewCheckBoxColumn chkOpt1 = new DataGridViewCheckBoxColumn();
            chkOpt1.HeaderText = "选择";
            chkOpt1.Name = "check";
            chkOpt1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // The grid itself is not made read-only, so this flag and the ReadOnly flags below
            // decide which cells accept edits; only the checkbox does.
            chkOpt1.ReadOnly = false;
            // The chained assignment centres both the header and every cell of the checkbox
            // column.
            chkOpt1.HeaderCell.Style.Alignment = chkOpt1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns.Add(chkOpt1);

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "序号";
            col1.Name = "IndexNO";
            col1.ReadOnly = true;
            // Hidden in this layout but still present, so its cells can be read by the name
            // IndexNO; the log layout shows it.
            col1.Visible = false;
            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col1);
            //名称
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.HeaderText = "名称";
            col2.Name = "ClassName";
            col2.ReadOnly = true;
            col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col2);
            //成绩数量
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.HeaderText = "成绩数量";
            col3.Name = "StuCount";
            col3.ReadOnly = true;
            col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col3);
        }

        /// <summary>
        /// Five read-only, unbound columns: IndexNO, TestCardNO, Item, TestValue, Describe.
        /// </summary>
        public static void InitDataGridViewColumn_Log(DataGridView dataGridView1)
        {
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "序号";
            col1.Name = "IndexNO";
            col1.ReadOnly = true;
            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col1);
            //准考证号
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.HeaderText = "准考证号";
            col2.Name = "TestCardNO";
            col2.ReadOnly = true;
            col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col2);
            //项目
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.HeaderText = "项目";
            col3.Name = "Item";
            col3.ReadOnly = true;
            col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col3);
            //成绩
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.HeaderText = "成绩";
            col4.Name = "TestValue";
            col4.ReadOnly = true;
            col4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col4);
            //备注
            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
            col5.HeaderText = "备注";
            col5.Name = "Describe";
            col5.ReadOnly = true;
            col5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col5);
        }

        public static void InitDataGridViewColumn_MachineData(DataGridView dataGridView1)
        {
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // With generation off, binding a DataTable adds no columns of its own, so only these
            // four appear, in this order.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            
            col2.HeaderText = "准考证号";
            col2.Name = "TestCardNO";
            col2.ReadOnly = true;
            // DataPropertyName must equal a column alias in the query, e.g. TestCardNO from
            // GetAllData; a renamed alias leaves this column blank.
            col2.DataPropertyName = "TestCardNO";
            col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col2);
            //项目名称
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.HeaderText = "项目名称";
            col3.Name = "Item";
            // Bound to MachineName but named Item, so code reading cells uses Item; the value is
            // empty for readings whose machine has no MachineInfo row.
            col3.DataPropertyName = "MachineName";
            col3.ReadOnly = true;
            col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col3);
            //项目编号
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.HeaderText = "项目编号";
            col4.Name = "ItemNO";
            // MachineNO arrives as text because the queries wrap it in CStr.
            col4.DataPropertyName = "MachineNO";
            col4.ReadOnly = true;
            col4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col4);
            //成绩
            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
            col5.HeaderText = "成绩";
            col5.DataPropertyName = "TestValue";
            col5.Name = "TestValue";
            col5.ReadOnly = true;
            col5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col5);
        }

        /// <summary>
        /// Same four columns with the same Names as InitDataGridViewColumn_MachineData, bound to
        /// the 2-suffixed aliases of GetAllData2 and GetAllDataByStuNO2, so code addressing cells
        /// by name works with either layout.
        /// </summary>
        public static void InitDataGridViewColumn_MachineData2(DataGridView dataGridView1)
        {
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns.Clear();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();

            col2.HeaderText = "准考证号";
            col2.Name = "TestCardNO";
            col2.ReadOnly = true;
            col2.DataPropertyName = "TestCardNO2";
            col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col2);
            //项目名称
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.HeaderText = "项目名称";
            col3.Name = "Item";
            col3.DataPropertyName = "MachineName2";
            col3.ReadOnly = true;
            col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col3);
            //项目编号
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.HeaderText = "项目编号";
            col4.Name = "ItemNO";
            col4.DataPropertyName = "MachineNO2";
            col4.ReadOnly = true;
            col4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col4);
            //成绩
            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
            col5.HeaderText = "成绩";
            // TestValue2 comes from Last(TestValue) in GetAllDataByStuNO2 or from the plain alias
            // in GetAllData2.
            col5.DataPropertyName = "TestValue2";
            col5.Name = "TestValue";
            col5.ReadOnly = true;
            col5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(col5);
        }
    }
}
