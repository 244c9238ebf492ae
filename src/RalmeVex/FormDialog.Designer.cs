namespace RalmeVex
{
    partial class FormDialog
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
            this.labUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.labName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.labTempName = new System.Windows.Forms.Label();
            this.txtTempName = new System.Windows.Forms.TextBox();
            this.cklFields = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labUrl
            // 
            this.labUrl.AutoSize = true;
            this.labUrl.Location = new System.Drawing.Point(12, 18);
            this.labUrl.Name = "labUrl";
            this.labUrl.Size = new System.Drawing.Size(47, 12);
            this.labUrl.TabIndex = 0;
            this.labUrl.Text = "新网址：";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(95, 14);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(250, 21);
            this.txtUrl.TabIndex = 1;
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(12, 50);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(77, 12);
            this.labName.TabIndex = 2;
            this.labName.Text = "新网址名称：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(95, 46);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 21);
            this.txtName.TabIndex = 3;
            // 
            // labTempName
            // 
            this.labTempName.AutoSize = true;
            this.labTempName.Location = new System.Drawing.Point(12, 18);
            this.labTempName.Name = "labTempName";
            this.labTempName.Size = new System.Drawing.Size(65, 12);
            this.labTempName.TabIndex = 4;
            this.labTempName.Text = "模板名称：";
            // 
            // txtTempName
            // 
            this.txtTempName.Location = new System.Drawing.Point(95, 14);
            this.txtTempName.Name = "txtTempName";
            this.txtTempName.Size = new System.Drawing.Size(250, 21);
            this.txtTempName.TabIndex = 5;
            // 
            // cklFields
            // 
            this.cklFields.CheckOnClick = true;
            this.cklFields.FormattingEnabled = true;
            this.cklFields.Location = new System.Drawing.Point(12, 12);
            this.cklFields.Name = "cklFields";
            this.cklFields.Size = new System.Drawing.Size(333, 196);
            this.cklFields.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(189, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(270, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(357, 255);
            this.Controls.Add(this.labUrl);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labTempName);
            this.Controls.Add(this.txtTempName);
            this.Controls.Add(this.cklFields);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labUrl;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label labTempName;
        private System.Windows.Forms.TextBox txtTempName;
        private System.Windows.Forms.CheckedListBox cklFields;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
