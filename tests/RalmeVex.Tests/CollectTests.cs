using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareNor.Co.BLL;
using QuareNor.Database.Common.Complex;
using Xunit;

namespace RalmeVex.Tests
{
    public class CollectTests : IClassFixture<Site>
    {
        private readonly Site site;

        public CollectTests(Site site)
        {
            this.site = site;
            TestApp.Reset();
        }

        /// <summary>网站采集 → 保存并采集, until the run ends.</summary>
        public static CollectHtml Collect(FormMain form)
        {
            TestApp.Click(form, "btnCollect_Click");
            // The test waits for both the collected flag and the tabs becoming enabled again, so
            // the form is ready for the next action.
            TestApp.WaitFor(() => form.CollectHtml.IsCollected && form.tabControl1.Enabled);
            return form.CollectHtml;
        }

        private static string[] Collected()
        {
            return DbHelper.TabQuery(Common.GetDbInfo(), "select filesrc from co_src order by id").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray();
        }

        [Fact]
        public void ListPagesCollectTheirArticlesOnce()
        {
            using (FormMain form = TestApp.Start())
            {
                TestApp.AddRule(form, site.Url("list(*).htm"), "列表", "<li><a href=\"", "\">", "1", "2");
                CollectHtml collect = Collect(form);
                // List pages are not counted as files. Only their four linked articles count, as
                // inner files.
                Assert.Equal(new[] { 0, 4 }, new[] { collect.FileCount, collect.FileInnerCount });
                Assert.Equal(new[] { "art1.htm", "art2.htm", "art3.htm", "art4.htm" }.Select(site.Url), Collected());
                string folder = TestApp.Dir + "/Data/Default/" + Common.GetCoPropertys()[0].rndcode;
                // The file names are sorted, so the third file holds article 3.
                Assert.Contains("文章标题3", File.ReadAllText(Directory.GetFiles(folder).OrderBy(f => f).ElementAt(2)));

                // A second run finds nothing new, and each URL stays stored once.
                collect = Collect(form);
                Assert.Equal(0, collect.FileInnerCount);
                Assert.Equal(4, Collected().Length);
            }
        }

        [Fact]
        public void PageWithoutListStringsIsCollectedItself()
        {
            using (FormMain form = TestApp.Start())
            {
                TestApp.AddRule(form, site.Url("utf8/art1.htm"), "单页");
                // The encoding is set to utf-8 to match the page under utf8/.
                TestApp.Get<ComboBox>(form, "cbxCoRsEncoding").Text = "utf-8";
                CollectHtml collect = Collect(form);
                // A rule without list strings collects the page itself, giving 1 file and 0 inner
                // files.
                Assert.Equal(new[] { 1, 0 }, new[] { collect.FileCount, collect.FileInnerCount });
                Assert.Equal(new[] { site.Url("utf8/art1.htm") }, Collected());
                Assert.Contains("文章标题1", collect.ResponseStr);
            }
        }

        [Fact]
        public void MissingPageIsLoggedAndTheRunGoesOn()
        {
            using (FormMain form = TestApp.Start())
            {
                // Pages 4 to 5 are requested. art5 is missing: it is written to the Error log, and
                // art4 is still collected.
                TestApp.AddRule(form, site.Url("art[*].htm"), "缺页", "", "", "4", "5");
                CollectHtml collect = Collect(form);
                Assert.Equal(new[] { site.Url("art4.htm") }, Collected());
                string log = File.ReadAllText(Directory.GetFiles(TestApp.Dir + "/Config/Log", "Error*").Single());
                Assert.Contains(site.Url("art5.htm"), log);
            }
        }

        [Fact]
        public void LinksAreResolvedAgainstThePage()
        {
            // Relative, root-relative, protocol-relative and absolute links each resolve against
            // the page URL.
            Assert.Equal("http://h/a1.htm", Common.GetMapSrc("a1.htm", "http://h"));
            Assert.Equal("http://h/a1.htm", Common.GetMapSrc("../a1.htm", "http://h/list.htm"));
            Assert.Equal("https://h/a1.htm", Common.GetMapSrc("/a1.htm", "https://h/list/1.htm"));
            Assert.Equal("https://c/a1.htm", Common.GetMapSrc("//c/a1.htm", "https://h/list/1.htm"));
            Assert.Equal("https://c/a1.htm", Common.GetMapSrc("https://c/a1.htm", "http://h/list.htm"));
            Assert.Equal("http://h/L/Art/A1.htm", Common.GetMapSrc("Art/A1.htm", "http://h/L/list.htm"));
            // Each image source is followed by a "|" separator.
            Assert.Equal("a.jpg|", Common.GetImagesSrc("<img src=\"a.jpg\" alt=\"b.c\">"));
        }

        [Fact]
        public void ClipboardTextIsCollectedAndShown()
        {
            using (FormMain form = TestApp.Start())
            using (Dialogs dialogs = new Dialogs())
            {
                // Port 1 is never fetched, because the clipboard content is collected under this
                // URL instead.
                TestApp.AddRule(form, "http://127.0.0.1:1/clip.htm", "剪切板");
                TestApp.Get<CheckBox>(form, "cbxShClipboard").Checked = true;
                DataObject data = new DataObject();
                data.SetData(DataFormats.Text, "<h1>Clipboard title</h1>");
                data.SetData(DataFormats.Html, "<h1>Clipboard title</h1>");
                Clipboard.SetDataObject(data);
                TestApp.Click(form, "cbxShLookClipboard_Click");
                Assert.Equal("<h1>Clipboard title</h1>", TestApp.Get<RichTextBox>(form, "richTextBox1").Text);
                Assert.Equal(1, Collect(form).FileCount);
                Assert.Equal(new[] { "http://127.0.0.1:1/clip.htm" }, Collected());
                string folder = TestApp.Dir + "/Data/Default/" + Common.GetCoPropertys()[0].rndcode;
                Assert.Contains("<h1>Clipboard title</h1>", File.ReadAllText(Directory.GetFiles(folder).Single()));

                // When the clipboard is empty, a message is shown and no new row is stored.
                Clipboard.Clear();
                Collect(form);
                Assert.Equal("剪切板中没有可用的数据，请先复制数据后再采集！", TestApp.Get<RichTextBox>(form, "richTextBox1").Text);
                Assert.Single(Collected());
            }
        }
    }
}
