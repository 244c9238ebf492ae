namespace RalmeVex
{
    partial class FormSetings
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labDay = new System.Windows.Forms.Label();
            this.cbxDay = new System.Windows.Forms.ComboBox();
            this.numHour = new System.Windows.Forms.NumericUpDown();
            this.labHour = new System.Windows.Forms.Label();
            this.numMinute = new System.Windows.Forms.NumericUpDown();
            this.labMinute = new System.Windows.Forms.Label();
            this.numSecond = new System.Windows.Forms.NumericUpDown();
            this.labSecond = new System.Windows.Forms.Label();
            this.labTemplet = new System.Windows.Forms.Label();
            this.cbxTemplet = new System.Windows.Forms.ComboBox();
            this.labTraitstr = new System.Windows.Forms.Label();
            this.txtTraitstr = new System.Windows.Forms.TextBox();
            this.chkFixedTime = new System.Windows.Forms.CheckBox();
            this.chkCollect = new System.Windows.Forms.CheckBox();
            this.chkToDataBase = new System.Windows.Forms.CheckBox();
            this.chkPostData = new System.Windows.Forms.CheckBox();
            this.labRules = new System.Windows.Forms.Label();
            this.cklRules = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSecond)).BeginInit();
            this.SuspendLayout();
            // 
            // labDay
            // 
            this.labDay.AutoSize = true;
            this.labDay.Location = new System.Drawing.Point(12, 17);
            this.labDay.Name = "labDay";
            this.labDay.Size = new System.Drawing.Size(65, 12);
            this.labDay.TabIndex = 0;
            this.labDay.Text = "执行时间：";
            // 
            // cbxDay
            // 
            this.cbxDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDay.FormattingEnabled = true;
            this.cbxDay.Items.AddRange(new object[] {
            "每天",
            "星期一",
            "星期二",
            "星期三",
            "星期四",
            "星期五",
            "星期六",
            "星期日"});
            this.cbxDay.Location = new System.Drawing.Point(83, 13);
            this.cbxDay.Name = "cbxDay";
            this.cbxDay.Size = new System.Drawing.Size(80, 20);
            this.cbxDay.TabIndex = 1;
            // 
            // numHour
            // 
            this.numHour.Location = new System.Drawing.Point(171, 13);
            this.numHour.Maximum = new decimal(new int[] { 23, 0, 0, 0});
            this.numHour.Name = "numHour";
            this.numHour.Size = new System.Drawing.Size(45, 21);
            this.numHour.TabIndex = 2;
            // 
            // labHour
            // 
            this.labHour.AutoSize = true;
            this.labHour.Location = new System.Drawing.Point(218, 17);
            this.labHour.Name = "labHour";
            this.labHour.Size = new System.Drawing.Size(17, 12);
            this.labHour.TabIndex = 3;
            this.labHour.Text = "时";
            // 
            // numMinute
            // 
            this.numMinute.Location = new System.Drawing.Point(241, 13);
            this.numMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0});
            this.numMinute.Name = "numMinute";
            this.numMinute.Size = new System.Drawing.Size(45, 21);
            this.numMinute.TabIndex = 4;
            // 
            // labMinute
            // 
            this.labMinute.AutoSize = true;
            this.labMinute.Location = new System.Drawing.Point(288, 17);
            this.labMinute.Name = "labMinute";
            this.labMinute.Size = new System.Drawing.Size(17, 12);
            this.labMinute.TabIndex = 5;
            this.labMinute.Text = "分";
            // 
            // numSecond
            // 
            this.numSecond.Location = new System.Drawing.Point(311, 13);
            this.numSecond.Maximum = new decimal(new int[] { 59, 0, 0, 0});
            this.numSecond.Name = "numSecond";
            this.numSecond.Size = new System.Drawing.Size(45, 21);
            this.numSecond.TabIndex = 6;
            // 
            // labSecond
            // 
            this.labSecond.AutoSize = true;
            this.labSecond.Location = new System.Drawing.Point(358, 17);
            this.labSecond.Name = "labSecond";
            this.labSecond.Size = new System.Drawing.Size(17, 12);
            this.labSecond.TabIndex = 7;
            this.labSecond.Text = "秒";
            // 
            // labTemplet
            // 
            this.labTemplet.AutoSize = true;
            this.labTemplet.Location = new System.Drawing.Point(12, 48);
            this.labTemplet.Name = "labTemplet";
            this.labTemplet.Size = new System.Drawing.Size(65, 12);
            this.labTemplet.TabIndex = 8;
            this.labTemplet.Text = "当前模板：";
            // 
            // cbxTemplet
            // 
            this.cbxTemplet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTemplet.FormattingEnabled = true;
            this.cbxTemplet.Location = new System.Drawing.Point(83, 44);
            this.cbxTemplet.Name = "cbxTemplet";
            this.cbxTemplet.Size = new System.Drawing.Size(150, 20);
            this.cbxTemplet.TabIndex = 9;
            // 
            // labTraitstr
            // 
            this.labTraitstr.AutoSize = true;
            this.labTraitstr.Location = new System.Drawing.Point(12, 79);
            this.labTraitstr.Name = "labTraitstr";
            this.labTraitstr.Size = new System.Drawing.Size(65, 12);
            this.labTraitstr.TabIndex = 10;
            this.labTraitstr.Text = "过滤字符：";
            // 
            // txtTraitstr
            // 
            this.txtTraitstr.Location = new System.Drawing.Point(83, 75);
            this.txtTraitstr.Name = "txtTraitstr";
            this.txtTraitstr.Size = new System.Drawing.Size(305, 21);
            this.txtTraitstr.TabIndex = 11;
            // 
            // chkFixedTime
            // 
            this.chkFixedTime.AutoSize = true;
            this.chkFixedTime.Location = new System.Drawing.Point(14, 108);
            this.chkFixedTime.Name = "chkFixedTime";
            this.chkFixedTime.Size = new System.Drawing.Size(72, 16);
            this.chkFixedTime.TabIndex = 12;
            this.chkFixedTime.Text = "定时采集";
            this.chkFixedTime.UseVisualStyleBackColor = true;
            // 
            // chkCollect
            // 
            this.chkCollect.AutoSize = true;
            this.chkCollect.Location = new System.Drawing.Point(100, 108);
            this.chkCollect.Name = "chkCollect";
            this.chkCollect.Size = new System.Drawing.Size(48, 16);
            this.chkCollect.TabIndex = 13;
            this.chkCollect.Text = "采集";
            this.chkCollect.UseVisualStyleBackColor = true;
            // 
            // chkToDataBase
            // 
            this.chkToDataBase.AutoSize = true;
            this.chkToDataBase.Location = new System.Drawing.Point(160, 108);
            this.chkToDataBase.Name = "chkToDataBase";
            this.chkToDataBase.Size = new System.Drawing.Size(48, 16);
            this.chkToDataBase.TabIndex = 14;
            this.chkToDataBase.Text = "入库";
            this.chkToDataBase.UseVisualStyleBackColor = true;
            // 
            // chkPostData
            // 
            this.chkPostData.AutoSize = true;
            this.chkPostData.Location = new System.Drawing.Point(220, 108);
            this.chkPostData.Name = "chkPostData";
            this.chkPostData.Size = new System.Drawing.Size(48, 16);
            this.chkPostData.TabIndex = 15;
            this.chkPostData.Text = "上载";
            this.chkPostData.UseVisualStyleBackColor = true;
            // 
            // labRules
            // 
            this.labRules.AutoSize = true;
            this.labRules.Location = new System.Drawing.Point(12, 137);
            this.labRules.Name = "labRules";
            this.labRules.Size = new System.Drawing.Size(89, 12);
            this.labRules.TabIndex = 16;
            this.labRules.Text = "定时采集规则：";
            // 
            // cklRules
            // 
            this.cklRules.CheckOnClick = true;
            this.cklRules.FormattingEnabled = true;
            this.cklRules.Location = new System.Drawing.Point(14, 155);
            this.cklRules.Name = "cklRules";
            this.cklRules.Size = new System.Drawing.Size(374, 164);
            this.cklRules.TabIndex = 17;
            this.cklRules.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cklRules_ItemCheck);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(232, 329);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 329);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSetings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 364);
            this.Controls.Add(this.labDay);
            this.Controls.Add(this.cbxDay);
            this.Controls.Add(this.numHour);
            this.Controls.Add(this.labHour);
            this.Controls.Add(this.numMinute);
            this.Controls.Add(this.labMinute);
            this.Controls.Add(this.numSecond);
            this.Controls.Add(this.labSecond);
            this.Controls.Add(this.labTemplet);
            this.Controls.Add(this.cbxTemplet);
            this.Controls.Add(this.labTraitstr);
            this.Controls.Add(this.txtTraitstr);
            this.Controls.Add(this.chkFixedTime);
            this.Controls.Add(this.chkCollect);
            this.Controls.Add(this.chkToDataBase);
            this.Controls.Add(this.chkPostData);
            this.Controls.Add(this.labRules);
            this.Controls.Add(this.cklRules);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选项设置";
            this.Load += new System.EventHandler(this.FormSetings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSecond)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labDay;
        private System.Windows.Forms.ComboBox cbxDay;
        private System.Windows.Forms.NumericUpDown numHour;
        private System.Windows.Forms.Label labHour;
        private System.Windows.Forms.NumericUpDown numMinute;
        private System.Windows.Forms.Label labMinute;
        private System.Windows.Forms.NumericUpDown numSecond;
        private System.Windows.Forms.Label labSecond;
        private System.Windows.Forms.Label labTemplet;
        private System.Windows.Forms.ComboBox cbxTemplet;
        private System.Windows.Forms.Label labTraitstr;
        private System.Windows.Forms.TextBox txtTraitstr;
        private System.Windows.Forms.CheckBox chkFixedTime;
        private System.Windows.Forms.CheckBox chkCollect;
        private System.Windows.Forms.CheckBox chkToDataBase;
        private System.Windows.Forms.CheckBox chkPostData;
        private System.Windows.Forms.Label labRules;
        private System.Windows.Forms.CheckedListBox cklRules;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
