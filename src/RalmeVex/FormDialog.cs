using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalmeVex
{
    public partial class FormDialog : Form
    {
        private FormDialogType dialogType;

        /// <summary>
        /// 新网址
        /// </summary>
        public string NewUrl = "";

        /// <summary>
        /// 新网址名称
        /// </summary>
        public string NewName = "";

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TempName = "";

        /// <summary>
        /// 选中的字段
        /// </summary>
        public List<string> Fields = new List<string>();

        /// <summary>
        /// One dialog serves three modes. The type passed in decides which inputs are visible, and
        /// callers read NewUrl, NewName, TempName or Fields only after ShowDialog returns OK.
        /// </summary>
        public FormDialog(FormDialogType type)
        {
            InitializeComponent();
            dialogType = type;

            bool copy = type == FormDialogType.copyDataByUrl;
            bool templet = type == FormDialogType.createTemplet;
            bool fake = type == FormDialogType.fakeOriginal;

            labUrl.Visible = copy;
            txtUrl.Visible = copy;
            labName.Visible = copy;
            txtName.Visible = copy;
            labTempName.Visible = templet;
            txtTempName.Visible = templet;
            cklFields.Visible = fake;

            // Only the fake-original mode shows the field list, so the other modes move the
            // buttons up and shrink the window. Copy mode has two input rows (top 80) and template
            // mode has one (top 48); the 35 leaves room for the buttons.
            if (!fake)
            {
                //没有字段列表时收缩窗体
                int top = copy ? 80 : 48;
                btnOK.Top = top;
                btnCancel.Top = top;
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, top + 35);
            }

            if (copy)
            {
                this.Text = "复制网址结构";
            }
            else if (templet)
            {
                this.Text = "新建模板";
            }
        }

        /// <summary>
        /// 添加可选字段
        /// </summary>
        public void AddFields(string field)
        {
            // Items show in the order they are added and must be added before ShowDialog.
            cklFields.Items.Add(field);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            NewUrl = txtUrl.Text.Trim();
            NewName = txtName.Text.Trim();
            TempName = txtTempName.Text.Trim();

            // A new list on each OK, so ticks from an earlier confirmation never carry over.
            Fields = new List<string>();
            foreach (object item in cklFields.CheckedItems)
            {
                Fields.Add(item.ToString());
            }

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
