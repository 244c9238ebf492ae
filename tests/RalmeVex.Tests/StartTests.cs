using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareNor.Co.BLL;
using QuareNor.Co.Model;
using Xunit;

namespace RalmeVex.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            // Every test starts from an empty Default template with the shipped settings.
            TestApp.Reset();
        }

        private static string[] Templates(FormMain form)
        {
            // Names of the templates listed under File → Open.
            return TestApp.Get<ToolStripMenuItem>(form, "MenuItemFileOpen").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void MainWindowOpensOnTheDefaultTemplate()
        {
            using (FormMain form = TestApp.Start())
            {
                Assert.Equal("网址列表(默认数据库)", form.treeView1.Nodes[0].Text);
                Assert.Equal(new[] { "Default" }, Templates(form));
            }
        }

        [Fact]
        public void NewTemplateIsListedAndOpens()
        {
            using (FormMain form = TestApp.Start())
            {
                using (new Dialogs(d => { TestApp.Text(d, "txtTempName", "模板二"); TestApp.Click(d, "btnOK_Click"); }))
                {
                    TestApp.Click(form, "MenuItemFileCreate_Click");
                }
                ToolStripItem item = TestApp.Get<ToolStripMenuItem>(form, "MenuItemFileOpen").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "模板二");
                // The item goes in as sender, as a click on it does.
                TestApp.Call(form, "toolSubItem_Click", item, System.EventArgs.Empty);
                Assert.Equal("模板二", form.treeView1.Nodes[0].Text);
                TestApp.AddRule(form, "http://127.0.0.1:1/a.htm", "二号规则");
                // The new template's database holds only the rule just saved there, so the rule
                // list follows the open template.
                Assert.Equal("二号规则", Common.GetCoPropertys().Single().name);

                // A second template with the same name is refused with one message.
                using (Dialogs dialogs = new Dialogs(d => { TestApp.Text(d, "txtTempName", "模板二"); TestApp.Click(d, "btnOK_Click"); }))
                {
                    TestApp.Click(form, "MenuItemFileCreate_Click");
                    Assert.Equal(new[] { "已存在名为模板二的模板！" }, dialogs.Messages);
                }
            }
        }

        [Fact]
        public void SettingsOpenWithTheSavedValuesAndSaveThem()
        {
            // Each field gets a distinct value, so a mixed-up field shows.
            TestApp.Reset(new CoConfig { day = 3, hour = 5, minute = 6, second = 7, traitstr = "(,)" });
            decimal hour = -1;
            using (FormMain form = TestApp.Start())
            using (new Dialogs(d =>
            {
                // Read before any change: the dialog must open with the saved hour, 5.
                hour = TestApp.Get<NumericUpDown>(d, "numHour").Value;
                TestApp.Get<NumericUpDown>(d, "numMinute").Value = 30;
                TestApp.Get<CheckBox>(d, "chkToDataBase").Checked = true;
                TestApp.Click(d, "btnOK_Click");
            }))
            {
                TestApp.Click(form, "MenuItemFileSetings_Click");
            }
            CoConfig saved = Common.GetConfig();
            Assert.Equal(5, hour);
            // Untouched fields keep their saved values, minute and istodatabase take the new ones,
            // and tempname stays Default.
            Assert.Equal(new object[] { 3, 5, 30, 7, "(,)", true, "Default" }, new object[] { saved.day, saved.hour, saved.minute, saved.second, saved.traitstr, saved.istodatabase, saved.tempname });
        }

        [Fact]
        public void SavedRuleIsInTheTreeAfterARestart()
        {
            using (FormMain form = TestApp.Start())
            {
                // The first form is closed before the second Start, so the rule must come back
                // from the database.
                TestApp.AddRule(form, "http://127.0.0.1:1/list(*).htm", "列表", "<li><a href=\"", "\">", "1", "2");
            }
            using (FormMain form = TestApp.Start())
            {
                TestApp.SelectRule(form, "列表");
                Assert.Equal("http://127.0.0.1:1/list(*).htm", TestApp.Get<TextBox>(form, "txtUrl").Text);
                Assert.Equal("2", TestApp.Get<TextBox>(form, "txtEndCode").Text);
            }
        }

        [Fact]
        public void RuleIsRefusedWithoutUrlOrWithHalfAListPair()
        {
            using (FormMain form = TestApp.Start())
            using (Dialogs dialogs = new Dialogs())
            {
                TestApp.Text(form, "txtName", "无网址");
                // First refusal: no URL. Second: a start string whose pair is empty.
                TestApp.Click(form, "btnSaveCollect_Click");
                TestApp.Text(form, "txtUrl", "http://127.0.0.1:1/a.htm");
                TestApp.Text(form, "txtStartStr", "<a");
                TestApp.Click(form, "btnSaveCollect_Click");
                Assert.Equal(new[] { "网址不能为空！", "下载list页面必须全部匹配！" }, dialogs.Messages);
                // Neither refused rule reaches the database.
                Assert.Empty(Common.GetCoPropertys());

                TestApp.AddRule(form, "http://127.0.0.1:1/a.htm", "单页");
                TestApp.Text(form, "txtUrl", "");
                TestApp.Click(form, "btnCollect_Click");
                // Messages are pumped until the tab control and tree are both enabled, so the last
                // message is looked at only then.
                TestApp.WaitFor(() => form.tabControl1.Enabled && form.treeView1.Enabled);
                Assert.Equal("网址不能为空！", dialogs.Messages.Last());
            }
        }

        [Fact]
        public void RuleIsCopiedAndDeleted()
        {
            using (FormMain form = TestApp.Start())
            {
                TestApp.AddRule(form, "http://127.0.0.1:1/a(*).htm", "原规则", "<a href=\"", "\">", "1", "3");
                // One answer per copy dialog, in order; the second copy reuses the first copy's
                // URL and must be refused.
                using (Dialogs dialogs = new Dialogs(
                    d => { TestApp.Text(d, "txtUrl", "http://127.0.0.1:1/b(*).htm"); TestApp.Text(d, "txtName", "副本"); TestApp.Click(d, "btnOK_Click"); },
                    d => { TestApp.Text(d, "txtUrl", "http://127.0.0.1:1/b(*).htm"); TestApp.Text(d, "txtName", "再一个"); TestApp.Click(d, "btnOK_Click"); }))
                {
                    TestApp.Click(form, "MenuItemFileCopy_Click");
                    TestApp.Click(form, "MenuItemFileCopy_Click");
                    Assert.Equal(new[] { "数据库中已存在此网址！" }, dialogs.Messages);
                }
                // The copy carries the original's list strings and range.
                TestApp.SelectRule(form, "副本");
                Assert.Equal("<a href=\"", TestApp.Get<TextBox>(form, "txtStartStr").Text);
                Assert.Equal("3", TestApp.Get<TextBox>(form, "txtEndCode").Text);

                // A rule's files sit in a folder named by its rndcode under the template; deleting
                // the rule must remove it.
                string folder = TestApp.Dir + "/Data/Default/" + Common.GetCoProperty("http://127.0.0.1:1/b(*).htm").rndcode;
                Directory.CreateDirectory(folder);
                // With no answers given, the confirmation box is answered OK.
                using (new Dialogs())
                {
                    // Deletes the selected rule, which is 副本 after the SelectRule above.
                    TestApp.Click(form, "MenuItemFileDelete_Click");
                }
                Assert.False(Directory.Exists(folder));
                Assert.Equal(new[] { "原规则" }, form.treeView1.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("原规则", Common.GetCoPropertys().Single().name);
            }
        }

        [Fact]
        public void ResetEmptiesTheTemplate()
        {
            using (FormMain form = TestApp.Start())
            {
                TestApp.AddRule(form, "http://127.0.0.1:1/a.htm", "规则");
                Directory.CreateDirectory(TestApp.Dir + "/Data/Default/123");
                using (new Dialogs())
                {
                    TestApp.Click(form, "MenuItemFileInit_Click");
                }
                Assert.Empty(Common.GetCoPropertys());
                Assert.Empty(form.treeView1.Nodes[0].Nodes);
                // Only folders are counted, so Collect.mdb, a file, does not count.
                Assert.Empty(Directory.GetDirectories(TestApp.Dir + "/Data/Default"));
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndExitCloses()
        {
            // No using here: Exit must dispose the form itself, which the last assert checks.
            FormMain form = TestApp.Start();
            using (Dialogs dialogs = new Dialogs())
            {
                TestApp.Click(form, "MenuItemAbout_Click");
                Assert.Contains("当前版本：", dialogs.Messages.Single());
            }
            TestApp.Click(form, "MenuItemFileExit_Click");
            Assert.True(form.IsDisposed);
        }
    }
}
