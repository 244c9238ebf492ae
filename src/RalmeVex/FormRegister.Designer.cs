namespace RalmeVex
{
    partial class FormRegister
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
            this.labRegCode = new System.Windows.Forms.Label();
            this.txtRegCode = new System.Windows.Forms.TextBox();
            this.labPass = new System.Windows.Forms.Label();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.labStatus = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labRegCode
            // 
            this.labRegCode.AutoSize = true;
            this.labRegCode.Location = new System.Drawing.Point(12, 18);
            this.labRegCode.Name = "labRegCode";
            this.labRegCode.Size = new System.Drawing.Size(53, 12);
            this.labRegCode.TabIndex = 0;
            this.labRegCode.Text = "机器码：";
            // 
            // txtRegCode
            // 
            this.txtRegCode.Location = new System.Drawing.Point(71, 14);
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.ReadOnly = true;
            this.txtRegCode.Size = new System.Drawing.Size(274, 21);
            this.txtRegCode.TabIndex = 1;
            // 
            // labPass
            // 
            this.labPass.AutoSize = true;
            this.labPass.Location = new System.Drawing.Point(12, 50);
            this.labPass.Name = "labPass";
            this.labPass.Size = new System.Drawing.Size(53, 12);
            this.labPass.TabIndex = 2;
            this.labPass.Text = "注册码：";
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(71, 46);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(274, 21);
            this.txtPass.TabIndex = 3;
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Location = new System.Drawing.Point(12, 85);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(95, 12);
            this.labStatus.TabIndex = 4;
            this.labStatus.Text = "已使用0天，未注册";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(189, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(270, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormRegister
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(357, 115);
            this.Controls.Add(this.labRegCode);
            this.Controls.Add(this.txtRegCode);
            this.Controls.Add(this.labPass);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegister";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "软件注册";
            this.Load += new System.EventHandler(this.FormRegister_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labRegCode;
        private System.Windows.Forms.TextBox txtRegCode;
        private System.Windows.Forms.Label labPass;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
