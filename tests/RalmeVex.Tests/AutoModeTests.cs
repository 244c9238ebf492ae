using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareNor.Co.BLL;
using QuareNor.Co.Model;
using Xunit;

namespace RalmeVex.Tests
{
    public class AutoModeTests : IClassFixture<Site>
    {
        private readonly Site site;

        public AutoModeTests(Site site)
        {
            this.site = site;
            TestApp.Reset();
            // The constructor runs before each test. Emptying the received file means the
            // posted-line counts reflect only the current test.
            File.WriteAllText(site.Received, "");
        }

        /// <summary>Rule 列表 set up for the three stages with its data deleted, and its copy 列表二 on the same pages by another host name.</summary>
        private void TwoRules(FormMain form)
        {
            // The post count is set to "0". PostsTheCountThenTheRest shows that 0 posts all
            // remaining records.
            PostTests.SetUpPost(form, site, "0");
            TestApp.Click(form, "btnPoSave_Click");
            using (new Dialogs(d => { TestApp.Text(d, "txtUrl", site.Url("list(*).htm").Replace("127.0.0.1", "localhost")); TestApp.Text(d, "txtName", "列表二"); TestApp.Click(d, "btnOK_Click"); }))
            {
                // The stored data is deleted before the copy is made, so both rules enter the
                // scheduled run with nothing stored.
                TestApp.Click(form, "MenuItemDataDelete_Click");
                TestApp.Click(form, "MenuItemFileCopy_Click");
            }
            // The file is emptied again so that only posts made by the scheduled run are counted.
            File.WriteAllText(site.Received, "");
        }

        /// <summary>选项设置: both rules marked, the time a few seconds ahead, the given stages.</summary>
        private static FormAutoMode Schedule(FormMain form, int day, bool collect, bool toDataBase, bool post)
        {
            // The time is set three seconds ahead so the dialog can be filled before that time
            // arrives. Hour, minute and second all come from one DateTime, so a rollover stays
            // consistent: 10:59:58 plus 3 s gives 11:00:01.
            DateTime at = DateTime.Now.AddSeconds(3);
            using (new Dialogs(d =>
            {
                CheckedListBox rules = TestApp.Get<CheckedListBox>(d, "cklRules");
                for (int i = 0; i < rules.Items.Count; i++)
                {
                    rules.SetItemChecked(i, true);
                }
                // Day index 0 means every day, as the "每天" check in RunsOnlyOnTheConfiguredDay
                // shows.
                TestApp.Get<ComboBox>(d, "cbxDay").SelectedIndex = day;
                TestApp.Get<NumericUpDown>(d, "numHour").Value = at.Hour;
                TestApp.Get<NumericUpDown>(d, "numMinute").Value = at.Minute;
                TestApp.Get<NumericUpDown>(d, "numSecond").Value = at.Second;
                TestApp.Get<CheckBox>(d, "chkFixedTime").Checked = true;
                TestApp.Get<CheckBox>(d, "chkCollect").Checked = collect;
                TestApp.Get<CheckBox>(d, "chkToDataBase").Checked = toDataBase;
                TestApp.Get<CheckBox>(d, "chkPostData").Checked = post;
                TestApp.Click(d, "btnOK_Click");
            }))
            {
                TestApp.Click(form, "MenuItemFileSetings_Click");
            }
            return TestApp.Get<FormAutoMode>(form, "autodialog");
        }

        private static string[] Lines(FormAutoMode auto)
        {
            return TestApp.Get<ListBox>(auto, "litMessage").Items.Cast<string>().ToArray();
        }

        private static void WaitUntilDone(FormAutoMode auto)
        {
            TestApp.WaitFor(() => Lines(auto).Contains("自动采集上载已全部完成！"), 60);
        }

        /// <summary>Sets the open scheduled mode's time a moment ahead and waits until it has passed.</summary>
        private static void RunAgain(FormAutoMode auto)
        {
            // The time is changed directly on the open scheduled mode, without the settings
            // dialog. The extra two seconds of waiting let the timer pass the new time.
            DateTime at = DateTime.Now.AddSeconds(2);
            auto.config.hour = at.Hour;
            auto.config.minute = at.Minute;
            auto.config.second = at.Second;
            DateTime end = at.AddSeconds(2);
            TestApp.WaitFor(() => DateTime.Now > end);
        }

        [Fact]
        public void ScheduledRunCollectsStoresAndPostsBothRules()
        {
            using (FormMain form = TestApp.Start())
            {
                TwoRules(form);
                FormAutoMode auto = Schedule(form, 0, true, true, true);
                // The main form is hidden while the scheduled mode runs.
                Assert.False(form.Visible);
                // The message collector is created after scheduling, so it catches any message box
                // raised during the run.
                Dialogs dialogs = new Dialogs();
                WaitUntilDone(auto);
                dialogs.Dispose();
                // Each rule uploads four records, so both rules together post 4 + 4 = 8 lines.
                Assert.Equal(new[] { "已启动自动采集程序->", "√已完成列表的上载，共上载4条数据！", "√已完成列表二的上载，共上载4条数据！", "自动采集上载已全部完成！" }, Lines(auto));
                Assert.Equal(8, File.ReadAllLines(site.Received).Length);
                Assert.Empty(dialogs.Messages);
                string log = File.ReadAllText(TestApp.Dir + "/Config/Log/System(" + DateTime.Now.ToString("yyyy-MM-dd") + ").txt");
                // The log holds these messages back to back with no separator between them.
                Assert.Contains("√已完成列表的上载，共上载4条数据！√已完成列表二的上载，共上载4条数据！自动采集上载已全部完成！", log);
                // The timer stays enabled after a run, so the schedule repeats.
                Assert.True(TestApp.Get<Timer>(auto, "timAuto").Enabled);
            }
        }

        [Fact]
        public void OnlyTheChosenStageRunsAndLaterRunsKeepTheSchedule()
        {
            using (FormMain form = TestApp.Start())
            {
                TwoRules(form);
                // The data is collected beforehand, so only the storing stage is left for the
                // schedule.
                form.SetFrmValue(Common.GetCoPropertys()[0].id);
                CollectTests.Collect(form);
                FormAutoMode auto = Schedule(form, 0, false, true, false);
                WaitUntilDone(auto);
                Assert.Equal("√已完成列表的入库，共入库4个文件！", Lines(auto)[1]);
                Assert.Empty(File.ReadAllLines(site.Received));
                Assert.Equal(4, Common.GetContentTable(Common.GetCoFile(Common.GetCoPropertys()[0].id).WithFields(), 0).Rows.Count);

                int lines = Lines(auto).Length;
                auto.config.istodatabase = false;
                RunAgain(auto);
                auto.config.istodatabase = true;
                foreach (CoProperty rule in Common.GetCoPropertys())
                {
                    Common.DeleteUrlFromDataBase(rule.id);
                }
                RunAgain(auto);
                // The two reruns together add exactly two lines to the message list.
                Assert.Equal(lines + 2, Lines(auto).Length);
                Assert.True(TestApp.Get<Timer>(auto, "timAuto").Enabled);
                Assert.False(form.isDoAuto);
            }
        }

        [Fact]
        public void RunsOnlyOnTheConfiguredDay()
        {
            FormAutoMode auto = new FormAutoMode();
            // today % 7 + 1 can never equal today: 7 gives 1, and 3 gives 4. This guarantees the
            // scheduled day is not the current day.
            int today = int.Parse(auto.GetWeekToInt(DateTime.Now.DayOfWeek));
            Assert.Equal(auto.GetWeekToString(DateTime.Now.DayOfWeek), auto.GetWeekToString(today.ToString()));
            Assert.Equal("每天", auto.GetWeekToString("0"));
            using (FormMain form = TestApp.Start())
            {
                TwoRules(form);
                auto = Schedule(form, today % 7 + 1, true, true, true);
                DateTime end = DateTime.Now.AddSeconds(5);
                TestApp.WaitFor(() => DateTime.Now > end);
                // Five seconds pass after the set time and nothing is listed, because the day does
                // not match.
                Assert.Empty(Lines(auto));
                Assert.Contains("定时时间为：" + auto.GetWeekToString((today % 7 + 1).ToString()), TestApp.Get<Label>(auto, "labMessage").Text);
            }
        }
    }

    static class RuleExtensions
    {
        public static CoFile WithFields(this CoFile rule)
        {
            rule.Dbfields = Common.GetCoFieldsCollection(rule.id);
            return rule;
        }
    }
}
