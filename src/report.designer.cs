namespace MinerTool {
    partial class report {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(report));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.enable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hashrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.min_fan_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.min_fan_speed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.min_temp_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.max_temp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temp_diff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.min_chain_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.min_chip_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.enable,
            this.name,
            this.hashrate,
            this.min_fan_num,
            this.min_fan_speed,
            this.min_temp_num,
            this.max_temp,
            this.temp_diff,
            this.min_chain_num,
            this.min_chip_num,
            this.hw});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // enable
            // 
            resources.ApplyResources(this.enable, "enable");
            this.enable.Name = "enable";
            // 
            // name
            // 
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // hashrate
            // 
            resources.ApplyResources(this.hashrate, "hashrate");
            this.hashrate.Name = "hashrate";
            this.hashrate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // min_fan_num
            // 
            resources.ApplyResources(this.min_fan_num, "min_fan_num");
            this.min_fan_num.Name = "min_fan_num";
            this.min_fan_num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // min_fan_speed
            // 
            resources.ApplyResources(this.min_fan_speed, "min_fan_speed");
            this.min_fan_speed.Name = "min_fan_speed";
            this.min_fan_speed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // min_temp_num
            // 
            resources.ApplyResources(this.min_temp_num, "min_temp_num");
            this.min_temp_num.Name = "min_temp_num";
            this.min_temp_num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // max_temp
            // 
            resources.ApplyResources(this.max_temp, "max_temp");
            this.max_temp.Name = "max_temp";
            this.max_temp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // temp_diff
            // 
            resources.ApplyResources(this.temp_diff, "temp_diff");
            this.temp_diff.Name = "temp_diff";
            this.temp_diff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // min_chain_num
            // 
            resources.ApplyResources(this.min_chain_num, "min_chain_num");
            this.min_chain_num.Name = "min_chain_num";
            this.min_chain_num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // min_chip_num
            // 
            resources.ApplyResources(this.min_chip_num, "min_chip_num");
            this.min_chip_num.Name = "min_chip_num";
            this.min_chip_num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // hw
            // 
            resources.ApplyResources(this.hw, "hw");
            this.hw.Name = "hw";
            this.hw.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackColor = System.Drawing.Color.MediumTurquoise;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // report
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "report";
            this.Load += new System.EventHandler(this.report_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enable;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn hashrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn min_fan_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn min_fan_speed;
        private System.Windows.Forms.DataGridViewTextBoxColumn min_temp_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn max_temp;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp_diff;
        private System.Windows.Forms.DataGridViewTextBoxColumn min_chain_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn min_chip_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn hw;
    }
}
