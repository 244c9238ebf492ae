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

        private CoConfig cfg = null;
        private List<CoProperty> listCoProperty = new List<CoProperty>();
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
                try
                {
                    cfg = Common.GetConfig();
                }
                catch
                {
                    cfg = null;
                }
                if (cfg == null)
                {
                    cfg = new CoConfig();
                }

                cbxDay.SelectedIndex = (cfg.day >= 0 && cfg.day < cbxDay.Items.Count) ? cfg.day : 0;
                numHour.Value = ToRange(cfg.hour, numHour);
                numMinute.Value = ToRange(cfg.minute, numMinute);
                numSecond.Value = ToRange(cfg.second, numSecond);

                //模板列表
                cbxTemplet.Items.Clear();
                try
                {
                    if (Directory.Exists(Common.DataPath))
                    {
                        foreach (string dir in Directory.GetDirectories(Common.DataPath))
                        {
                            string name = Path.GetFileName(dir.TrimEnd('/', '\\'));
                            if (name != "")
                            {
                                cbxTemplet.Items.Add(name);
                            }
                        }
                    }
                }
                catch
                {
                }
                string tempname = string.IsNullOrEmpty(cfg.tempname) ? "Default" : cfg.tempname;
                int idx = cbxTemplet.Items.IndexOf(tempname);
                if (idx < 0)
                {
                    idx = cbxTemplet.Items.Add(tempname);
                }
                cbxTemplet.SelectedIndex = idx;

                txtTraitstr.Text = cfg.traitstr;
                chkFixedTime.Checked = cfg.isfixedtime;
                chkCollect.Checked = cfg.iscollect;
                chkToDataBase.Checked = cfg.istodatabase;
                chkPostData.Checked = cfg.istopostdata;

                //采集规则列表
                cklRules.Items.Clear();
                listCoProperty = new List<CoProperty>();
                try
                {
                    List<CoProperty> list = Common.GetCoPropertys();
                    if (list != null)
                    {
                        listCoProperty = list;
                    }
                }
                catch
                {
                }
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
            if (loading || e.Index < 0 || e.Index >= listCoProperty.Count)
            {
                return;
            }
            CoProperty property = listCoProperty[e.Index];
            int isfixedtime = e.NewValue == CheckState.Checked ? 1 : 0;
            try
            {
                Common.UpdateCoFile(property.id, isfixedtime);
                property.isfixedtime = isfixedtime;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                e.NewValue = e.CurrentValue;
            }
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

            try
            {
                Common.SetConfig(newConfig);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存配置失败：" + ex.Message);
                return;
            }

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
