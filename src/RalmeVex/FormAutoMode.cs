/*
 * Runs a scheduled, unattended pipeline that drives the main form through collect, to-database and
 * post steps for each queued task. timAuto ticks every second and compares the configured day and
 * time with the previous tick; once the scheduled moment has passed, it disables itself and calls
 * DoCollect, which queues the tasks. ExecTask starts the first enabled step for the current task.
 * Each step clicks a button on mainFrm and enables a polling timer that waits for a completion
 * flag, then chains to the next enabled step or to EndAuto. EndAuto logs the result and advances
 * coProCount, then either loops back to ExecTask or re-enables timAuto and clears
 * mainFrm.isDoAuto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QuareNor.Co.Model;
using QuareNor.Co.BLL;

namespace RalmeVex
{
    public partial class FormAutoMode : Form
    {
        /// <summary>
        /// 配置类
        /// </summary>
        public CoConfig config = null;
        /// <summary>
        /// Main form whose tree, tabs and button handlers are driven for each task; DoCollect does
        /// nothing while it is null.
        /// </summary>
        public FormMain mainFrm = null;
        /// <summary>
        /// Tasks for the current run, rebuilt by each DoCollect call.
        /// </summary>
        List<CoProperty> listCoProperty = null;
        /// <summary>
        /// Index of the task being processed, which also equals the number of tasks already
        /// finished.
        /// </summary>
        int coProCount = 0;
        /// <summary>
        /// Progress suffix built in ExecCollect and appended to the later balloon tips.
        /// </summary>
        string attMessage = "";
        /// <summary>
        /// Time of the previous tick; a scheduled moment fires only if it lies after this, so each
        /// moment fires once.
        /// </summary>
        DateTime lastTime = DateTime.Now;

        public FormAutoMode()
        {
            InitializeComponent();
            // Reads the executing assembly's version so the tray tooltip can show it.
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string message = "自动采集上载器\n程序制作：Dev\n当前版本：" + version + "\n程序定制：请联系QQ100000000！\n";
            this.notifyIcon1.Text = message;
        }
        /// <summary>
        /// 程序启动扫描定时器
        /// </summary>
        private void timAuto_Tick(object sender, EventArgs e)
        {
            // Without a config nothing is displayed and nothing is scheduled.
            if (config != null)
            {
                DateTime time = DateTime.Now;
                //当前定时时间
                string dtStrFlag = GetWeekToString(config.day.ToString());
                string timeStrFlag = GetWeekToString(time.DayOfWeek);
                //当前时间
                string dtStrNow, timeStrNow;
                // These strings are only for the status label; the trigger test below uses
                // DateTime values.
                dtStrNow = config.hour.ToString() + "时-" + config.minute.ToString() + "分-" + config.second.ToString() + "秒";
                timeStrNow = time.Hour.ToString() + "时-" + time.Minute.ToString() + "分-" + time.Second.ToString() + "秒";
                labMessage.Text = "定时时间为：" + dtStrFlag + "-" + dtStrNow + "，";
                labMessage.Text += "当前时间为：" + timeStrFlag + "-" + timeStrNow + "。\n";
                //如果上次扫描后已到定时时间，则启动自动。
                DateTime at = time.Date.AddHours(config.hour).AddMinutes(config.minute).AddSeconds(config.second);
                // at starts as today's scheduled moment; if that is still ahead, step back a day
                // so at is the latest scheduled moment not after now. Example: schedule 08:00:00,
                // now 07:59:30, so at becomes yesterday 08:00.
                if (at > time)
                    at = at.AddDays(-1);
                // Day 0 means daily; otherwise the weekday of the latest scheduled moment must
                // match the configured weekday.
                if (config.day == 0 || dtStrFlag == GetWeekToString(at.DayOfWeek))
                {
                    // True only on the tick where the scheduled moment falls after the previous
                    // tick. Example: lastTime 07:59:59 and now 08:00:00 give at = 08:00:00 >
                    // lastTime, so the run starts. On the first tick lastTime is the construction
                    // time, so a moment already past does not fire.
                    if (at > lastTime)
                    {
                        // Stops the scheduler so a second run cannot start while tasks are
                        // running.
                        timAuto.Enabled = false;
                        litMessage.Items.Add("已启动自动采集程序->");
                        Common.DoEvents(100);
                        DoCollect(sender);
                    }
                }
                // Updated on every tick, including the tick that starts a run.
                lastTime = time;
            }
        }
        /// <summary>
        /// 开始采集
        /// </summary>
        private void DoCollect(object sender)
        {
            if (mainFrm != null)
            {
                // Marks the main form as busy with an automatic run; this is cleared when the run
                // ends or has nothing to do.
                mainFrm.isDoAuto = true;
                //获取自动采集文件
                List<CoProperty> listCop = Common.GetCoPropertys();
                // The list and index are reset only when tasks were loaded; with none, the loop
                // below has nothing to add.
                if (listCop.Count > 0)
                {
                    listCoProperty = new List<CoProperty>();
                    coProCount = 0;
                }
                else
                {
                    listCoProperty = null;
                }
                foreach (CoProperty item in listCop)
                {
                    // Only tasks with a nonzero isfixedtime are queued.
                    if (item.isfixedtime != 0)
                    {
                        listCoProperty.Add(item);
                    }
                }
                // A run needs at least one queued task and at least one enabled step; otherwise
                // scheduling resumes at once.
                if (listCoProperty != null && listCoProperty.Count > 0 && (config.iscollect || config.istodatabase || config.istopostdata))
                {
                    this.ExecTask(sender);
                }
                else
                {
                    timAuto.Enabled = true;
                    mainFrm.isDoAuto = false;
                }
            }
        }
        /// <summary>
        /// 执行任务
        /// </summary>
        private void ExecTask(object sender)
        {
            if (config != null)
            {
                // Chooses the first enabled step in the order collect, database, post; the polling
                // timers chain any later steps.
                if (config.iscollect)
                {
                    ExecCollect(sender);
                }
                else
                {
                    if (config.istodatabase)
                    {
                        ExecToDataBase(sender);
                    }
                    else
                    {
                        if (config.istopostdata)
                        {
                            ExecPostData(sender);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 执行采集
        /// </summary>
        private void ExecCollect(object sender)
        {
            // Guards the index, because EndAuto and DoCollect call this path once per task.
            if (coProCount < listCoProperty.Count)
            {
                // Example: 3 tasks with 1 done gives "共3个任务，已完成1个任务。".
                attMessage = "\n共" + listCoProperty.Count + "个任务，已完成" + coProCount + "个任务。";
                this.notifyIcon1.BalloonTipText = "已执行任务，正在采集中..." + attMessage;
                this.notifyIcon1.ShowBalloonTip(1000);

                // Clearing the selection and controls before loading by id keeps values from the
                // previous task out of this one.
                CoProperty cop = listCoProperty[coProCount];
                mainFrm.treeView1.SelectedNode = null;
                mainFrm.SetControlsNull();
                mainFrm.SetFrmValue(cop.id);
                // Calls the collect button handler directly, as if the user had clicked it.
                mainFrm.btnCollect_Click(sender, new EventArgs());

                //检线采集是否完成
                timCollect.Enabled = true;
            }
        }
        /// <summary>
        /// 检测是否完毕
        /// </summary>
        private void timCollect_Tick(object sender, EventArgs e)
        {
            // Polls the collector's finished flag. The timer is disabled before chaining so the
            // next step cannot start twice.
            if (mainFrm.CollectHtml.IsCollected)
            {
                this.notifyIcon1.BalloonTipText = "已完成采集，正在入库中..." + attMessage;
                this.notifyIcon1.ShowBalloonTip(1000);
                timCollect.Enabled = false;
                //如果需要入系统数据库
                if (config.istodatabase)
                {
                    ExecToDataBase(sender);
                }
                else
                {
                    if (config.istopostdata)
                    {
                        ExecPostData(sender);
                    }
                    else
                    {
                        // Flag 0 makes EndAuto report the collect counters.
                        EndAuto(sender, 0);
                    }
                }
            }
        }
        /// <summary>
        /// 执行入库操作
        /// </summary>
        private void ExecToDataBase(object sender)
        {
            // When collection ran for this task, the form already holds it; otherwise it is loaded
            // here.
            if (!config.iscollect)
            {
                //选择文件
                CoProperty cop = listCoProperty[coProCount];
                mainFrm.treeView1.SelectedNode = null;
                mainFrm.SetControlsNull();
                mainFrm.SetFrmValue(cop.id);
            }
            //切换到入库选项卡
            mainFrm.tabControl1.SelectedIndex = 1;
            // The tab at index 1 is selected before the click, as the database step needs.
            mainFrm.btnDbToSystem_Click(sender, new EventArgs());
            //检测是否完成
            timToDb.Enabled = true;
        }
        /// <summary>
        /// 检测是否入系统库完毕
        /// </summary>
        private void timToDb_Tick(object sender, EventArgs e)
        {
            // Polls until the to-database step reports completion, then disables this timer before
            // chaining.
            if (mainFrm.cData.IsToSystemDataBase)
            {
                this.notifyIcon1.BalloonTipText = "已完成入库，正在提交数据中..." + attMessage;
                this.notifyIcon1.ShowBalloonTip(1000);
                timToDb.Enabled = false;
                //判断是否进行提交数据
                if (config.istopostdata)
                {
                    ExecPostData(sender);
                }
                else
                {
                    // Flag 1 makes EndAuto report the to-database file count.
                    EndAuto(sender, 1);
                }
            }
        }
        /// <summary>
        /// 执行提交数据
        /// </summary>
        private void ExecPostData(object sender)
        {
            // Same loading rule as ExecToDataBase: the task is loaded only if no collect step
            // loaded it first.
            if (!config.iscollect)
            {
                //选择文件
                CoProperty cop = listCoProperty[coProCount];
                mainFrm.treeView1.SelectedNode = null;
                mainFrm.SetControlsNull();
                mainFrm.SetFrmValue(cop.id);
            }
            //切换到提交数据选项卡
            mainFrm.tabControl1.SelectedIndex = 3;
            // The tab at index 3 is selected before invoking the post handler.
            mainFrm.btnPoPost_Click(sender, new EventArgs());
            //检测是否完成
            timPost.Enabled = true;
        }

        /// <summary>
        /// 检测是否提交数据完毕
        /// </summary>
        private void timPost_Tick(object sender, EventArgs e)
        {
            // Polls until posting is done; posting is always the last step, so it always ends with
            // flag 2.
            if (mainFrm.cPost.IsPosted)
            {
                this.notifyIcon1.BalloonTipText = "已完成提交，正在下次采集中..." + attMessage;
                this.notifyIcon1.ShowBalloonTip(1000);
                timPost.Enabled = false;
                EndAuto(sender, 2);
            }
        }
        /// <summary>
        /// 结束自动采集
        /// </summary>
        private void EndAuto(object sender, int eFlag)
        {
            // Read before coProCount is incremented, so the message names the task that just
            // finished.
            CoProperty cop = listCoProperty[coProCount];
            // eFlag names the last step that ran, which decides whose counters are reported.
            switch (eFlag)
            {
                case 0:
                    litMessage.Items.Add("√已完成" + cop.name + "的采集，共采集" + mainFrm.CollectHtml.FileCount + "个单页面，" + mainFrm.CollectHtml.FileInnerCount + "个内页!");
                    break;
                case 1:
                    litMessage.Items.Add("√已完成" + cop.name + "的入库，共入库" + mainFrm.cData.FileCount + "个文件！");
                    break;
                case 2:
                    litMessage.Items.Add("√已完成" + cop.name + "的上载，共上载" + mainFrm.cPost.PostedFilesCount + "条数据！");
                    break;
            }
            // Pre-increment advances first, then compares. Example: with 2 tasks, 0 becomes 1 and
            // task 1 runs; 1 becomes 2 and the run ends.
            if (++coProCount < listCoProperty.Count)
            {
                ExecTask(sender);
            }
            else
            {
                //结束
                this.notifyIcon1.BalloonTipText = "自动采集上载已全部完成！";
                this.notifyIcon1.ShowBalloonTip(1000);
                litMessage.Items.Add("自动采集上载已全部完成！");
                Common.PlaySound();
                StringBuilder sb = new StringBuilder();
                // Every list box line is joined with no separator into a single log entry; every
                // item added in this form is a string.
                foreach (string item in litMessage.Items)
                {
                    sb.Append(item);
                }
                // Nothing is logged when the list is empty.
                if (sb.ToString() != "")
                {
                    Common.LogWriteln(sb.ToString(), false);
                }
                // Re-enables scheduling so the next scheduled moment can trigger a new run.
                timAuto.Enabled = true;
                mainFrm.isDoAuto = false;
            }
        }
        /// <summary>
        /// 数字星期对应的中文
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public string GetWeekToString(string flag)
        {
            string str = "";
            // Maps "1" to Monday through "7" to Sunday; any other string, including "0" and null,
            // yields the every-day label.
            switch (flag)
            {
                case "1":
                    str = "星期一";
                    break;
                case "2":
                    str = "星期二";
                    break;
                case "3":
                    str = "星期三";
                    break;
                case "4":
                    str = "星期四";
                    break;
                case "5":
                    str = "星期五";
                    break;
                case "6":
                    str = "星期六";
                    break;
                case "7":
                    str = "星期日";
                    break;
                default:
                    str = "每天";
                    break;
            }
            return str;
        }
        /// <summary>
        /// 将DayOfWeek枚举转换为中文星期值。
        /// </summary>
        public string GetWeekToString(DayOfWeek week)
        {
            string str = "";
            // Each defined DayOfWeek has a case, so the default applies only to values outside the
            // enum.
            switch (week)
            {
                case DayOfWeek.Monday:
                    str = "星期一";
                    break;
                case DayOfWeek.Tuesday:
                    str = "星期二";
                    break;
                case DayOfWeek.Wednesday:
                    str = "星期三";
                    break;
                case DayOfWeek.Thursday:
                    str = "星期四";
                    break;
                case DayOfWeek.Friday:
                    str = "星期五";
                    break;
                case DayOfWeek.Saturday:
                    str = "星期六";
                    break;
                case DayOfWeek.Sunday:
                    str = "星期日";
                    break;
                default:
                    str = "每天";
                    break;
            }
            return str;
        }
        /// <summary>
        /// 将DayOfWeek枚举转换为中文星期的数字值。
        /// </summary>
        public string GetWeekToInt(DayOfWeek week)
        {
            string flag = "";
            // Numbers Monday 1 through Sunday 7, unlike DayOfWeek, where Sunday is 0, so the
            // result fits the string overload of GetWeekToString.
            switch (week)
            {
                case DayOfWeek.Monday:
                    flag="1";
                    break;
                case DayOfWeek.Tuesday:
                    flag = "2";
                    break;
                case DayOfWeek.Wednesday:
                    flag = "3";
                    break;
                case DayOfWeek.Thursday:
                    flag = "4";
                    break;
                case DayOfWeek.Friday:
                    flag = "5";
                    break;
                case DayOfWeek.Saturday:
                    flag = "6";
                    break;
                case DayOfWeek.Sunday:
                    flag = "7";
                    break;
                default:
                    flag = "0";
                    break;
            }
            return flag;
        }
        /// <summary>
        /// 运行
        /// </summary>
        public void Run()
        {
            // Hides both forms only when the main form is showing, leaving just the tray icon.
            if (mainFrm != null && mainFrm.Visible)
            {
                mainFrm.Hide();
                this.Hide();
            }
        }

        private void FormAutoMode_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides both forms and shows the tray icon instead.
            if (this.WindowState == FormWindowState.Minimized)
            {
                if (mainFrm != null && mainFrm.Visible)
                {
                    mainFrm.Hide();
                }
                this.Hide();
                this.notifyIcon1.Visible = true;
            }
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Restores only this form and hides the tray icon again.
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
            this.notifyIcon1.Visible = false;
        }

        private void FormAutoMode_FormClosing(object sender, FormClosingEventArgs e)
        {
            //停止时钟
            timAuto.Enabled = false;
            // All five timers are stopped so no pending tick touches mainFrm during or after
            // closing.
            timCollect.Enabled = false;
            timToDb.Enabled = false;
            timLogin.Enabled = false;
            timPost.Enabled = false;
            // The main form is shown again so the application stays reachable once this form goes
            // away.
            if (mainFrm != null && !mainFrm.Visible)
            {
                mainFrm.Visible = true;
            }
            this.Hide();
        }
    }
}
