namespace ZKBak
{
    partial class Form_Main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_TestCardNO = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_MachineNO = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_TestValue = new System.Windows.Forms.TextBox();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Query = new System.Windows.Forms.Button();
            this.dataGridView_MachineData = new System.Windows.Forms.DataGridView();
            this.dataGridView_MachineData2 = new System.Windows.Forms.DataGridView();
            this.dataGridView_Log = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MachineNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_MachineData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_MachineData2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Log)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.Text = "准考证号";
            // 
            // textBox_TestCardNO
            // 
            this.textBox_TestCardNO.Location = new System.Drawing.Point(71, 12);
            this.textBox_TestCardNO.Name = "textBox_TestCardNO";
            this.textBox_TestCardNO.Size = new System.Drawing.Size(120, 21);
            this.textBox_TestCardNO.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(207, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.Text = "项目编号";
            // 
            // numericUpDown_MachineNO
            // 
            this.numericUpDown_MachineNO.Location = new System.Drawing.Point(266, 12);
            this.numericUpDown_MachineNO.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDown_MachineNO.Name = "numericUpDown_MachineNO";
            this.numericUpDown_MachineNO.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_MachineNO.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(352, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.Text = "成绩";
            // 
            // textBox_TestValue
            // 
            this.textBox_TestValue.Location = new System.Drawing.Point(387, 12);
            this.textBox_TestValue.Name = "textBox_TestValue";
            this.textBox_TestValue.Size = new System.Drawing.Size(100, 21);
            this.textBox_TestValue.TabIndex = 2;
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(503, 10);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(75, 23);
            this.button_Save.TabIndex = 3;
            this.button_Save.Text = "保存";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Query
            // 
            this.button_Query.Location = new System.Drawing.Point(584, 10);
            this.button_Query.Name = "button_Query";
            this.button_Query.Size = new System.Drawing.Size(75, 23);
            this.button_Query.TabIndex = 4;
            this.button_Query.Text = "查询";
            this.button_Query.UseVisualStyleBackColor = true;
            this.button_Query.Click += new System.EventHandler(this.button_Query_Click);
            // 
            // dataGridView_MachineData
            // 
            this.dataGridView_MachineData.Location = new System.Drawing.Point(12, 45);
            this.dataGridView_MachineData.Name = "dataGridView_MachineData";
            this.dataGridView_MachineData.RowTemplate.Height = 23;
            this.dataGridView_MachineData.Size = new System.Drawing.Size(440, 300);
            this.dataGridView_MachineData.TabIndex = 5;
            this.dataGridView_MachineData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // dataGridView_MachineData2
            // 
            this.dataGridView_MachineData2.Location = new System.Drawing.Point(464, 45);
            this.dataGridView_MachineData2.Name = "dataGridView_MachineData2";
            this.dataGridView_MachineData2.RowTemplate.Height = 23;
            this.dataGridView_MachineData2.Size = new System.Drawing.Size(440, 300);
            this.dataGridView_MachineData2.TabIndex = 6;
            this.dataGridView_MachineData2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // dataGridView_Log
            // 
            this.dataGridView_Log.Location = new System.Drawing.Point(12, 357);
            this.dataGridView_Log.Name = "dataGridView_Log";
            this.dataGridView_Log.RowTemplate.Height = 23;
            this.dataGridView_Log.Size = new System.Drawing.Size(892, 180);
            this.dataGridView_Log.TabIndex = 7;
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 549);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_TestCardNO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown_MachineNO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_TestValue);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_Query);
            this.Controls.Add(this.dataGridView_MachineData);
            this.Controls.Add(this.dataGridView_MachineData2);
            this.Controls.Add(this.dataGridView_Log);
            this.Name = "Form_Main";
            this.Text = "成绩备份";
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Main_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MachineNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_MachineData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_MachineData2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Log)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_TestCardNO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_MachineNO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_TestValue;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Button button_Query;
        private System.Windows.Forms.DataGridView dataGridView_MachineData;
        private System.Windows.Forms.DataGridView dataGridView_MachineData2;
        private System.Windows.Forms.DataGridView dataGridView_Log;
    }
}
