using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using QuareNor.Co.Model;
using QuareNor.Co.BLL;

namespace RalmeVex
{
    public partial class FormSetings : Form
    {
        /// <summary>
        /// 保存后的配置，取消时为null
        /// </summary>
        public CoConfig config = null;

        private List<CoProperty> listCoProperty = new List<CoProperty>();
        /// <summary>
        /// Set while Load fills the list, because adding checked items raises ItemCheck and would
        /// rewrite each rule file.
        /// </summary>
        private bool loading = false;

        public FormSetings()
        {
            InitializeComponent();
        }

        private void FormSetings_Load(object sender, EventArgs e)
        {
            loading = true;
            try
            {
                CoConfig cfg = Common.GetConfig();
                if (cfg == null)
                {
                    cfg = new CoConfig();
                }

                // An unknown day index falls back to 0, the first entry.
                cbxDay.SelectedIndex = (cfg.day >= 0 && cfg.day < cbxDay.Items.Count) ? cfg.day : 0;
                numHour.Value = ToRange(cfg.hour, numHour);
                numMinute.Value = ToRange(cfg.minute, numMinute);
                numSecond.Value = ToRange(cfg.second, numSecond);

                //模板列表
                cbxTemplet.Items.Clear();
                foreach (string dir in Directory.GetDirectories(Common.DataPath))
                {
                    cbxTemplet.Items.Add(Path.GetFileName(dir));
                }
                // If tempname is not one of the folders, IndexOf gives -1 and nothing is selected;
                // OK then saves "Default".
                cbxTemplet.SelectedIndex = cbxTemplet.Items.IndexOf(cfg.tempname);

                txtTraitstr.Text = cfg.traitstr;
                chkFixedTime.Checked = cfg.isfixedtime;
                chkCollect.Checked = cfg.iscollect;
                chkToDataBase.Checked = cfg.istodatabase;
                chkPostData.Checked = cfg.istopostdata;

                //采集规则列表
                cklRules.Items.Clear();
                listCoProperty = Common.GetCoPropertys();
                foreach (CoProperty property in listCoProperty)
                {
                    cklRules.Items.Add(property.name, property.isfixedtime != 0);
                }
            }
            finally
            {
                loading = false;
            }
        }

        /// <summary>
        /// Out-of-range values reset to Minimum instead of clamping, since assigning them to Value
        /// would throw; e.g. hour 25 becomes 0.
        /// </summary>
        private static decimal ToRange(int value, NumericUpDown num)
        {
            if (value < num.Minimum || value > num.Maximum)
            {
                return num.Minimum;
            }
            return value;
        }

        private void cklRules_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (loading)
            {
                return;
            }
            // e.Index matches the list because items were added in listCoProperty order.
            CoProperty property = listCoProperty[e.Index];
            int isfixedtime = e.NewValue == CheckState.Checked ? 1 : 0;
            // Written at once on every check, so Cancel does not undo rule changes.
            Common.UpdateCoFile(property.id, isfixedtime);
            property.isfixedtime = isfixedtime;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CoConfig newConfig = new CoConfig();
            newConfig.day = cbxDay.SelectedIndex < 0 ? 0 : cbxDay.SelectedIndex;
            newConfig.hour = (int)numHour.Value;
            newConfig.minute = (int)numMinute.Value;
            newConfig.second = (int)numSecond.Value;
            newConfig.tempname = cbxTemplet.SelectedItem == null ? "Default" : cbxTemplet.SelectedItem.ToString();
            newConfig.traitstr = txtTraitstr.Text;
            newConfig.isfixedtime = chkFixedTime.Checked;
            newConfig.iscollect = chkCollect.Checked;
            newConfig.istodatabase = chkToDataBase.Checked;
            newConfig.istopostdata = chkPostData.Checked;

            Common.SetConfig(newConfig);

            // Set only after SetConfig returns; Cancel leaves config null.
            this.config = newConfig;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.config = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
