using System;
using System.Windows.Forms;

namespace RalmeVex
{
    public partial class FormRegister : Form
    {
        /// <summary>
        /// 机器码
        /// </summary>
        public string RegCode = "";

        /// <summary>
        /// 已使用天数
        /// </summary>
        public int PassDays = 0;

        /// <summary>
        /// 是否已注册
        /// </summary>
        public bool IsRegistered = false;

        /// <summary>
        /// 用户输入的注册码
        /// </summary>
        public string Pass = "";

        public FormRegister()
        {
            InitializeComponent();
        }

        private void FormRegister_Load(object sender, EventArgs e)
        {
            // RegCode is a public field and may be set to null, so fall back to an empty box.
            txtRegCode.Text = RegCode ?? "";
            // Read once on Load, so PassDays and IsRegistered must be set before the dialog is
            // shown.
            labStatus.Text = "已使用" + PassDays + "天，" + (IsRegistered ? "已注册" : "未注册");
            txtPass.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Callers read Pass only after OK; surrounding spaces are dropped.
            Pass = txtPass.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
