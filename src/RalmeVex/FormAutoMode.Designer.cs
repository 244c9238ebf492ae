namespace RalmeVex
{
    partial class FormAutoMode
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAutoMode));
            this.panel1 = new System.Windows.Forms.Panel();
            this.litMessage = new System.Windows.Forms.ListBox();
            this.labMessage = new System.Windows.Forms.Label();
            this.timAuto = new System.Windows.Forms.Timer(this.components);
            this.timCollect = new System.Windows.Forms.Timer(this.components);
            this.timToDb = new System.Windows.Forms.Timer(this.components);
            this.timPost = new System.Windows.Forms.Timer(this.components);
            this.timLogin = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.litMessage);
            this.panel1.Controls.Add(this.labMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(449, 289);
            this.panel1.TabIndex = 0;
            // 
            // litMessage
            // 
            this.litMessage.FormattingEnabled = true;
            this.litMessage.ItemHeight = 12;
            this.litMessage.Location = new System.Drawing.Point(13, 35);
            this.litMessage.Name = "litMessage";
            this.litMessage.Size = new System.Drawing.Size(423, 232);
            this.litMessage.TabIndex = 3;
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.Location = new System.Drawing.Point(10, 6);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(41, 12);
            this.labMessage.TabIndex = 2;
            this.labMessage.Text = "label1";
            // 
            // timAuto
            // 
            this.timAuto.Enabled = true;
            this.timAuto.Interval = 1000;
            this.timAuto.Tick += new System.EventHandler(this.timAuto_Tick);
            // 
            // timCollect
            // 
            this.timCollect.Interval = 200;
            this.timCollect.Tick += new System.EventHandler(this.timCollect_Tick);
            // 
            // timToDb
            // 
            this.timToDb.Interval = 200;
            this.timToDb.Tick += new System.EventHandler(this.timToDb_Tick);
            // 
            // timPost
            // 
            this.timPost.Interval = 200;
            this.timPost.Tick += new System.EventHandler(this.timPost_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "自动采集上载器";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // FormAutoMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 289);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.MaximizeBox = false;
            this.Name = "FormAutoMode";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动采集上载";
            this.SizeChanged += new System.EventHandler(this.FormAutoMode_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAutoMode_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timAuto;
        private System.Windows.Forms.Timer timCollect;
        private System.Windows.Forms.Timer timToDb;
        private System.Windows.Forms.Timer timPost;
        private System.Windows.Forms.Timer timLogin;
        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ListBox litMessage;

    }
}
