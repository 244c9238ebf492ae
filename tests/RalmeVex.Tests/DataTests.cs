using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareNor.Co.BLL;
using QuareNor.Co.Model;
using QuareNor.Database.Common.Complex;
using Xunit;

namespace RalmeVex.Tests
{
    public class DataTests : IClassFixture<Site>
    {
        private readonly Site site;

        public DataTests(Site site)
        {
            this.site = site;
            TestApp.Reset();
        }

        /// <summary>
        /// oldstr can hold several strings separated by commas, as StoreRecords uses it.
        /// </summary>
        public static void AddField(FormMain form, string name, string start, string end, string oldstr = "", string newstr = "", bool removeHtml = false)
        {
            TestApp.Text(form, "txtDbField", name);
            TestApp.Text(form, "txtDbStartStr", start);
            TestApp.Text(form, "txtDbEndStr", end);
            TestApp.Text(form, "txtDbOldFiter", oldstr);
            TestApp.Text(form, "txtDbNewFiter", newstr);
            TestApp.Get<CheckBox>(form, "chbRemoveHtml").Checked = removeHtml;
            TestApp.Click(form, "btnDbAdd_Click");
        }

        /// <summary>入系统数据库, until the run ends.</summary>
        public static CollectData ToSystem(FormMain form)
        {
            TestApp.Click(form, "btnDbToSystem_Click");
            TestApp.WaitFor(() => form.cData.IsToSystemDataBase);
            return form.cData;
        }

        /// <summary>A rule on the stand-in's two list pages, its four articles collected, fields title and content saved and stored.</summary>
        public static void StoreRecords(FormMain form, Site site, string name = "列表")
        {
            TestApp.AddRule(form, site.Url("list(*).htm"), name, "<li><a href=\"", "\">", "1", "2");
            CollectTests.Collect(form);
            // Tab index 1 is the tab where fields are edited.
            form.tabControl1.SelectedIndex = 1;
            AddField(form, "title", "<h1>", "</h1>");
            AddField(form, "content", "<div id=\"content\">", "</div>", "旧词,正文", "新词", true);
            // The message collector absorbs the message box raised by saving the fields.
            using (new Dialogs())
            {
                TestApp.Click(form, "btnDbTo_Click");
            }
            ToSystem(form);
        }

        private static CoFile Rule(FormMain form)
        {
            return TestApp.Get<CoFile>(form, "Cofile");
        }

        [Fact]
        public void FieldsAddedModifiedAndDeletedAreKept()
        {
            using (FormMain form = TestApp.Start())
            {
                TestApp.AddRule(form, site.Url("art1.htm"), "单页");
                form.tabControl1.SelectedIndex = 1;
                AddField(form, "title", "<h1>", "</h1>");
                AddField(form, "content", "<div>", "</div>");
                AddField(form, "extra", "<p>", "</p>");
                ListBox list = TestApp.Get<ListBox>(form, "listDbBox");
                // Field index 1 ("content") gets a new end string, and index 2 ("extra") is
                // deleted.
                list.SelectedIndex = 1;
                TestApp.Text(form, "txtDbEndStr", "</p></div>");
                TestApp.Click(form, "btnDbModify_Click");
                list.SelectedIndex = 2;
                TestApp.Click(form, "btnDbDelete_Click");
                using (new Dialogs())
                {
                    TestApp.Click(form, "btnDbTo_Click");
                }
            }
            // A second Start reads the rule back from storage, so the edits must have been saved.
            using (FormMain form = TestApp.Start())
            {
                TestApp.SelectRule(form, "单页");
                form.tabControl1.SelectedIndex = 1;
                CoFields[] fields = TestApp.Get<ListBox>(form, "listDbBox").Items.Cast<CoFields>().ToArray();
                Assert.Equal(new[] { "title", "content" }, fields.Select(f => f.fieldname));
                Assert.Equal("</p></div>", fields[1].endstr);
            }
        }

        [Fact]
        public void ToSystemDataBaseStoresEachPageOnceUnlessCovered()
        {
            using (FormMain form = TestApp.Start())
            {
                StoreRecords(form, site);
                Assert.Equal(4, form.cData.FileCount);
                // In GetContentTable, state 0 gives unposted rows, 1 posted rows, and 2 all rows,
                // as the post and data tab tests show.
                DataTable table = Common.GetContentTable(Rule(form), 2);
                Assert.Equal(4, table.Rows.Count);
                DataRow first = table.Rows.Cast<DataRow>().Single(r => (string)r["filename"] == site.Url("art1.htm"));
                Assert.Equal("文章标题1", first["title"]);
                // The HTML is removed and the listed words are replaced by "新词".
                Assert.Equal("内容1，链接1 新词", first["content"]);

                // A second run stores nothing. With cover checked, all four pages are stored again
                // as new rows, giving 8 in co_content.
                Assert.Equal(0, ToSystem(form).FileCount);
                TestApp.Get<CheckBox>(form, "chbDbCover").Checked = true;
                Assert.Equal(4, ToSystem(form).FileCount);
                Assert.Equal(8, (int)DbHelper.GetSingle(Common.GetDbInfo(), "select count(*) from co_content"));
            }
        }

        [Fact]
        public void FieldRulesCutReplaceAndRemove()
        {
            string page = "<meta charset=\"gb2312\"><title>标题</title><p class=\"c\">a<a href=\"x\">b</a><i>c</i></p>";
            // {key1} must match but is not returned. Only {value} is captured.
            Assert.Equal(new[] { "标题" }, Common.GetRegContent(page, "<meta charset=\"{key1}\"><title>{value}</title>", false));
            Assert.Equal(new[] { "gb2312" }, Common.GetRegContent(page, "<meta charset=\"{value}\">", false));
            Assert.Equal("ab<i>c</i>", Common.RemoveLink("a<a href=\"x\">b</a><i>c</i>"));
            Assert.Equal("abc", Common.RemoveHtml("a<a href=\"x\">b</a><i>c</i>"));
            // A pattern without {value} yields null.
            Assert.Null(Common.GetRegContent(page, "<title>", false));
        }

        [Fact]
        public void ToCurrentDataBaseWritesRowsAndReportsBadSql()
        {
            string other = TestApp.Dir + "/other.mdb";
            // A fresh copy of db.bak serves as the external target, replacing any copy left by an
            // earlier run.
            File.Copy(TestApp.Dir + "/db.bak", other, true);
            using (FormMain form = TestApp.Start())
            {
                StoreRecords(form, site);
                TestApp.Text(form, "txtDbPath", other);
                // {fileid}, {filename} and {title} are filled in for each record, so the titles
                // end up in filesrc.
                TestApp.Text(form, "txtDbSql", "insert into co_src(fileid,filename,filesrc) values({fileid},{filename},{title})");
                TestApp.Click(form, "btnDbToCurrent_Click");
                TestApp.WaitFor(() => form.cData.IsToSystemDataBase);
                Assert.Equal(4, form.cData.FileCount);
                string[] titles = DbHelper.TabQuery(Common.GetDbInfo(other), "select filesrc from co_src order by filesrc").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
                Assert.Equal(new[] { "文章标题1", "文章标题2", "文章标题3", "文章标题4" }, titles);
                // The external database path is saved with the rule.
                Assert.Equal(other, Common.GetCoFile(Rule(form).id).mdbpath);

                TestApp.Text(form, "txtDbSql", "insert into nosuch(a) values({title})");
                TestApp.Click(form, "btnDbToCurrent_Click");
                TestApp.WaitFor(() => form.cData.IsToSystemDataBase);
                // A failing statement stores nothing, and the error text names the table.
                Assert.Equal(0, form.cData.FileCount);
                Assert.Contains("nosuch", TestApp.Get<RichTextBox>(form, "richTextBox1").Text);
            }
        }

        [Fact]
        public void DataTabListsMarksEditsAndDeletesRecords()
        {
            using (FormMain form = TestApp.Start())
            {
                StoreRecords(form, site);
                form.tabControl1.SelectedIndex = 2;
                DataGridView grid = TestApp.Get<DataGridView>(form, "dataGridView1");
                ComboBox state = TestApp.Get<ComboBox>(form, "cbxShNoPost");
                using (new Dialogs())
                {
                    TestApp.Click(form, "btnShNewGo_Click");
                    Assert.Equal(4, ((DataTable)grid.DataSource).Rows.Count);
                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;
                    // The grid click makes the form pick up the selected row before the button
                    // acts on it.
                    TestApp.Click(form, "dataGridView1_Click");
                    TestApp.Click(form, "btnShPostedSelect_Click");
                    state.SelectedIndex = 1;
                    TestApp.Click(form, "btnShNewGo_Click");
                    Assert.Equal(1, ((DataTable)grid.DataSource).Rows.Count);

                    grid.Rows[0].Selected = true;
                    TestApp.Click(form, "dataGridView1_Click");
                    ListBox fields = TestApp.Get<ListBox>(form, "litShFields");
                    fields.SelectedIndex = 0;
                    TestApp.Text(form, "txtShField", "新标题");
                    TestApp.Click(form, "btnShModifyField_Click");
                    Assert.Equal("新标题", Common.GetContentTable(Rule(form), 1).Rows[0]["title"]);

                    TestApp.Click(form, "btnShPostedUnSelect_Click");
                    TestApp.Click(form, "btnShDelSelect_Click");
                    // After unmarking, the row is deleted, so all rows show 3 and no posted rows
                    // remain.
                    state.SelectedIndex = 2;
                    TestApp.Click(form, "btnShNewGo_Click");
                    Assert.Equal(3, ((DataTable)grid.DataSource).Rows.Count);
                    Assert.Empty(Common.GetContentTable(Rule(form), 1).Rows);
                }

                string[] offered = null;
                using (new Dialogs(d =>
                {
                    CheckedListBox list = TestApp.Get<CheckedListBox>(d, "cklFields");
                    offered = list.Items.Cast<string>().ToArray();
                    // Item 1 is "content".
                    list.SetItemChecked(1, true);
                    TestApp.Click(d, "btnOK_Click");
                }))
                {
                    grid.Rows[0].Selected = true;
                    TestApp.Click(form, "dataGridView1_Click");
                    TestApp.Click(form, "btnShFake_Click");
                }
                Assert.Equal(new[] { "title", "content" }, offered);
                Assert.Equal("查询到3条记录！", TestApp.Get<Label>(form, "lblShMsg").Text);
            }
        }
    }
}
