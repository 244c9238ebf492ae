using System;
using System.Windows.Forms;
using QuareNor.Co.Model;

namespace RalmeVex
{
    public partial class FormTemplet : Form
    {
        /// <summary>
        /// 可插入的字段，可以为null
        /// </summary>
        public CoFieldsCollection Fields = null;

        /// <summary>
        /// 模板内容
        /// </summary>
        public string Content
        {
            get { return txtContent.Text; }
            // Null becomes an empty string, so the text box never holds null and the getter always
            // returns a string.
            set { txtContent.Text = value ?? ""; }
        }

        public FormTemplet()
        {
            InitializeComponent();
        }

        private void FormTemplet_Load(object sender, EventArgs e)
        {
            // The list is cleared first so that loading the form again does not list the fields
            // twice. When Fields is null the list stays empty.
            litFields.Items.Clear();
            if (Fields != null)
            {
                foreach (CoFields field in Fields)
                {
                    litFields.Items.Add(field.fieldname);
                }
            }
        }

        private void InsertField()
        {
            // If no field is selected, nothing is inserted.
            if (litFields.SelectedItem == null)
            {
                return;
            }
            // This replaces the current selection, or inserts at the caret if nothing is selected.
            // For example, field "title" is inserted as "$title$".
            txtContent.SelectedText = "$" + litFields.SelectedItem.ToString() + "$";
            txtContent.Focus();
        }

        private void litFields_DoubleClick(object sender, EventArgs e)
        {
            InsertField();
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            InsertField();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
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
