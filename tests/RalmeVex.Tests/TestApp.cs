using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using QuareNor.Co.BLL;
using QuareNor.Co.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalmeVex.Tests
{
    /// <summary>
    /// The program as the tests start it: the test output folder, which the build lays out like the
    /// program's own, stands for the program's folder (the test host's StartupPath is elsewhere).
    /// </summary>
    public static class TestApp
    {
        /// <summary>
        /// Trailing separators are trimmed so that Dir + "/Data" never doubles one.
        /// </summary>
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static TestApp()
        {
            // Relative paths in the program then resolve against the test folder.
            Environment.CurrentDirectory = Dir;
            foreach (string name in new[] { "CollectForlder", "DbBakPath", "DataPath", "ConfigPath" })
            {
                FieldInfo field = typeof(Common).GetField(name);
                // The Application.StartupPath prefix is swapped for Dir; a field without that
                // prefix is left as it is.
                field.SetValue(null, ((string)field.GetValue(null)).Replace(Application.StartupPath, Dir));
            }
        }

        /// <summary>An empty Default template, the shipped settings and no other templates.</summary>
        public static void Reset(CoConfig config = null)
        {
            // Every template folder goes, not only Default, so templates made by earlier tests are
            // gone too.
            foreach (string dir in Directory.GetDirectories(Dir + "/Data"))
            {
                Directory.Delete(dir, true);
            }
            Directory.CreateDirectory(Dir + "/Data/Default");
            // A fresh copy of db.bak overwrites the database each time.
            File.Copy(Dir + "/db.bak", Dir + "/Data/Default/Collect.mdb", true);
            foreach (string file in Directory.GetFiles(Dir + "/Config/Log"))
            {
                File.Delete(file);
            }
            // A null config stands for the default CoConfig values.
            Common.SetConfig(config ?? new CoConfig());
            Common.TempName = "Default";
        }

        public static FormMain Start()
        {
            FormMain form = new FormMain();
            form.Show();
            // Lets the messages queued by Show run before the test goes on.
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object obj, string name)
        {
            // Private fields are found too; with a wrong name GetField returns null and this
            // throws NullReferenceException.
            return (T)obj.GetType().GetField(name, All).GetValue(obj);
        }

        public static void Set(object obj, string name, object value)
        {
            obj.GetType().GetField(name, All).SetValue(obj, value);
        }

        public static void Text(object obj, string control, string text)
        {
            Get<Control>(obj, control).Text = text;
        }

        public static object Call(object obj, string method, params object[] args)
        {
            return obj.GetType().GetMethod(method, All).Invoke(obj, args);
        }

        /// <summary>Runs a button's or a menu item's Click handler, as a click does.</summary>
        public static void Click(object obj, string handler)
        {
            // The object itself goes in as sender.
            Call(obj, handler, obj, EventArgs.Empty);
        }

        /// <summary>Selects the rule's node in the tree, as a click on it does.</summary>
        public static void SelectRule(FormMain form, string name)
        {
            // Only rules directly under the first root node are searched.
            foreach (TreeNode node in form.treeView1.Nodes[0].Nodes)
            {
                if (node.Text == name)
                {
                    form.treeView1.SelectedNode = node;
                    // Setting SelectedNode does not raise NodeMouseClick, so the handler is called
                    // directly.
                    form.treeView1_NodeMouseClick(form.treeView1, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                    return;
                }
            }
            throw new InvalidOperationException("no rule " + name);
        }

        /// <summary>Saves a rule on tab 网站采集 and selects it.</summary>
        public static void AddRule(FormMain form, string url, string name, string startstr = "", string endstr = "", string from = "", string to = "")
        {
            Text(form, "txtUrl", url);
            Text(form, "txtName", name);
            Text(form, "txtStartStr", startstr);
            Text(form, "txtEndStr", endstr);
            Text(form, "txtStartCode", from);
            Text(form, "txtEndCode", to);
            Click(form, "btnSaveCollect_Click");
            SelectRule(form, name);
        }

        /// <summary>Pumps messages until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                // Fails the test once the time is up instead of hanging.
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// Answers the modal windows that a job opens: a message box is recorded and answered OK, any
    /// other dialog is handed to the next of the given answers.
    /// </summary>
    public class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<Action<Form>> answers;
        private readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// A WinForms Timer ticks on the UI thread, and the ShowDialog message loop keeps it
        /// ticking while the handler under test waits for the dialog.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        private void Answer()
        {
            // A copy of OpenForms is walked, since answering a form can close it.
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
            {
                // seen answers each form once: a form stays open and modal until its result is
                // handled, and a tick in between would otherwise take a second answer.
                if (!form.Modal || !form.Visible || !seen.Add(form))
                {
                    continue;
                }
                // The program's message box is told apart by its private msgbox_text field.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = DialogResult.OK;
                }
                else if (answers.Count > 0)
                {
                    answers.Dequeue()(form);
                }
                else
                {
                    // A dialog with no answer left is cancelled, so a test never blocks on it.
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    static class FormsExtensions
    {
        /// <summary>
        /// FormCollection is not generic; this yields it as IEnumerable&lt;Form&gt;.
        /// </summary>
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
            {
                yield return form;
            }
        }
    }

    /// <summary>The stand-in web site and CMS of stubs/site, started once for the tests that need it.</summary>
    public class Site : IDisposable
    {
        public readonly int Port;
        public readonly string Received = Path.GetTempFileName();
        private readonly Process process;

        public Site()
        {
            // Port 0 makes the system pick a free port; it is read, then released for the script
            // to bind.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // stubs/site is five folders above the test output folder.
            string script = Path.GetFullPath(TestApp.Dir + "/../../../../../stubs/site/site.py");
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + Port + " \"" + Received + "\"") { UseShellExecute = false });
            // Waits until list1.htm is served; a WebException means the script is not listening
            // yet.
            TestApp.WaitFor(() => { try { new WebClient().DownloadString(Url("list1.htm")); return true; } catch (WebException) { return false; } });
        }

        public string Url(string page)
        {
            return "http://127.0.0.1:" + Port + "/" + page;
        }

        public void Dispose()
        {
            process.Kill();
        }
    }
}
