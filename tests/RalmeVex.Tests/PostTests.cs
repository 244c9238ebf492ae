using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;
using QuareNor.Co.BLL;
using QuareNor.Co.Model;
using Xunit;

namespace RalmeVex.Tests
{
    public class PostTests : IClassFixture<Site>
    {
        /// <summary>
        /// The post URL asks for gb2312, so received lines are URL-decoded with that encoding.
        /// </summary>
        private static readonly Encoding Gb2312 = Encoding.GetEncoding("gb2312");
        private readonly Site site;

        public PostTests(Site site)
        {
            this.site = site;
            TestApp.Reset();
            File.WriteAllText(site.Received, "");
        }

        private static void AddElement(FormMain form, string name, string kind, string value)
        {
            TestApp.Get<ComboBox>(form, "cbxPoAddForm").Text = name;
            TestApp.Click(form, kind);
            // A field element takes its value from the combo box, a custom element from the text
            // box, and a template element needs no value.
            if (kind == "rbtnField_Click")
            {
                TestApp.Get<ComboBox>(form, "cbxPoField").Text = value;
            }
            else if (kind == "rbtnCustom_Click")
            {
                TestApp.Text(form, "txtPoField", value);
            }
            TestApp.Click(form, "btnPoAdd_Click");
        }

        /// <summary>Four records stored; a CMS template; elements title ($title$), content ({cmstemplet}), act (add) and the extra element from=$filename$.</summary>
        public static void SetUpPost(FormMain form, Site site, string count, string answer = "发表成功")
        {
            DataTests.StoreRecords(form, site);
            using (new Dialogs(d =>
            {
                ((FormTemplet)d).Content = "<p></p>$content$";
                // The caret at index 3 sits between "<p>" and "</p>". Inserting field 0 gives
                // "<p>$title$</p>$content$", which ElementsAndTemplateAreKeptAfterReopening
                // checks.
                TestApp.Get<TextBox>(d, "txtContent").SelectionStart = 3;
                TestApp.Get<ListBox>(d, "litFields").SelectedIndex = 0;
                TestApp.Click(d, "btnInsert_Click");
                TestApp.Click(d, "btnOK_Click");
            }))
            {
                TestApp.Click(form, "btnCmsTemplet_Click");
            }
            // Tab index 3 is the post tab.
            form.tabControl1.SelectedIndex = 3;
            AddElement(form, "title", "rbtnField_Click", "title");
            AddElement(form, "content", "rbtnTemplet_Click", "");
            AddElement(form, "act", "rbtnCustom_Click", "add");
            // This is appended to the body, and $filename$ becomes the article URL.
            TestApp.Text(form, "txtPoAttribute", "&from=$filename$");
            TestApp.Text(form, "txtPoUrl", site.Url("cms/post?charset=gb2312"));
            // A post counts as done only when the response holds this text. Otherwise the response
            // is logged.
            TestApp.Text(form, "txtPoResponse", answer);
            TestApp.Text(form, "txtPoSum", count);
        }

        public static CollectPost Post(FormMain form)
        {
            TestApp.Click(form, "btnPoPost_Click");
            TestApp.WaitFor(() => form.cPost.IsPosted);
            return form.cPost;
        }

        private string[] Received()
        {
            return File.ReadAllLines(site.Received).Select(l => HttpUtility.UrlDecode(l, Gb2312)).ToArray();
        }

        [Fact]
        public void PostsTheCountThenTheRest()
        {
            using (FormMain form = TestApp.Start())
            {
                SetUpPost(form, site, "1");
                Assert.Equal(1, Post(form).PostedFilesCount);
                string first = Received().Single();
                // Elements are sent in list order, and the template's $title$ and $content$ are
                // filled from the record.
                Assert.Equal("title=文章标题1&content=<p>文章标题1</p>内容1，链接1 新词&act=add&from=" + site.Url("art1.htm"), first);
                CoFile rule = TestApp.Get<CoFile>(form, "Cofile");
                Assert.Single(Common.GetContentTable(rule, 1).Rows);

                TestApp.Text(form, "txtPoSum", "0");
                // A count of 0 posts all remaining records, here 3.
                Assert.Equal(3, Post(form).PostedFilesCount);
                Assert.Equal(4, Received().Length);
                Assert.Empty(Common.GetContentTable(rule, 0).Rows);
            }
        }

        [Fact]
        public void ElementsAndTemplateAreKeptAfterReopening()
        {
            using (FormMain form = TestApp.Start())
            {
                SetUpPost(form, site, "1");
                ListBox list = TestApp.Get<ListBox>(form, "litPoForm");
                // Index 2 is "act". "extra" is added at index 3 and then deleted before saving.
                list.SelectedIndex = 2;
                TestApp.Text(form, "txtPoField", "edit");
                TestApp.Click(form, "btnPoSet_Click");
                TestApp.Get<ComboBox>(form, "cbxPoAddForm").Text = "extra";
                TestApp.Click(form, "btnPoAdd_Click");
                list.SelectedIndex = 3;
                TestApp.Click(form, "btnPoDelete_Click");
                TestApp.Click(form, "btnPoSave_Click");
            }
            using (FormMain form = TestApp.Start())
            {
                TestApp.SelectRule(form, "列表");
                form.tabControl1.SelectedIndex = 3;
                string[] items = TestApp.Get<ListBox>(form, "litPoForm").Items.Cast<NameAndValue>().Select(n => n.ToString()).ToArray();
                Assert.Equal(new[] { "title->$title$", "content->{cmstemplet}", "act->edit" }, items);
                Assert.Equal("<p>$title$</p>$content$", Common.GetCmsTemplet(TestApp.Get<CoFile>(form, "Cofile").id));
                TestApp.Click(form, "btnPoClear_Click");
                Assert.Empty(TestApp.Get<ListBox>(form, "litPoForm").Items);
            }
        }

        [Fact]
        public void WrongAnswerOrServerErrorLeavesRecordsUnposted()
        {
            using (FormMain form = TestApp.Start())
            {
                SetUpPost(form, site, "2", "不是这个");
                Assert.Equal(0, Post(form).PostedFilesCount);
                TestApp.Text(form, "txtPoUrl", site.Url("cms/post?fail=1"));
                Assert.Equal(0, Post(form).PostedFilesCount);
                Assert.Equal(4, Common.GetContentTable(TestApp.Get<CoFile>(form, "Cofile"), 0).Rows.Count);
                string log = File.ReadAllText(Directory.GetFiles(TestApp.Dir + "/Config/Log", "Error*").Single());
                Assert.Contains("发表成功", log);
                Assert.Contains("(500)", log);
            }
        }

        [Fact]
        public void EmptyPostUrlIsRefused()
        {
            using (FormMain form = TestApp.Start())
            {
                SetUpPost(form, site, "1");
                TestApp.Text(form, "txtPoUrl", "");
                using (Dialogs dialogs = new Dialogs())
                {
                    TestApp.Click(form, "btnPoPost_Click");
                    // An empty URL is refused with a message before any request is sent.
                    Assert.Equal(new[] { "您没有设置提交的Url！" }, dialogs.Messages);
                }
                Assert.Empty(Received());
            }
        }
    }
}
