using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QuareNor.Co.BLL;
using Xunit;

namespace RalmeVex.Tests
{
    public class RegisterTests
    {
        /// <summary>
        /// Each test starts with reg.ini deleted, so every test here is a first run.
        /// </summary>
        private static readonly string Ini = TestApp.Dir + "/reg.ini";

        public RegisterTests()
        {
            TestApp.Reset();
            File.Delete(Ini);
            // Clearing the register makes the next Start build it afresh from reg.ini.
            FormMain.register = null;
        }

        /// <summary>Help → 软件注册 with the pass the user types; the vendor's page it then opens is not runnable here.</summary>
        private static Dialogs Register(FormMain form, string pass, Action<Form> look = null)
        {
            Dialogs dialogs = new Dialogs(d =>
            {
                // look sees the dialog as it opened, before the pass is typed.
                if (look != null) look(d);
                TestApp.Text(d, "txtPass", pass);
                TestApp.Click(d, "btnOK_Click");
            });
            try
            {
                // Opening the page fails with a Win32Exception, which reflection wraps in
                // TargetInvocationException; only that one is swallowed.
                TestApp.Click(form, "MenuItemRegister_Click");
            }
            catch (TargetInvocationException e) when (e.InnerException is Win32Exception)
            {
            }
            // Stopping the timer still leaves Messages readable.
            dialogs.Dispose();
            return dialogs;
        }

        [Fact]
        public void WrongOrEmptyPassIsRefused()
        {
            using (FormMain form = TestApp.Start())
            {
                string code = "", status = "";
                // The code and status are captured from the first dialog only.
                Dialogs wrong = Register(form, "ABCDEF0123456789", d => { code = TestApp.Get<TextBox>(d, "txtRegCode").Text; status = TestApp.Get<Label>(d, "labStatus").Text; });
                Dialogs empty = Register(form, "");
                Assert.Equal(new[] { "注册码输入错误！" }, wrong.Messages);
                Assert.Equal(new[] { "注册码输入错误！" }, empty.Messages);
                Assert.Equal(FormMain.register.GetCode(), code);
                Assert.Contains("0", status);
                // A refused pass stores nothing: Check stays false and Get returns "".
                Assert.False(FormMain.register.Check());
                Assert.Equal("", FormMain.register.Get());
            }
        }

        [Fact]
        public void FirstRunIsKeptAndCodeIsStable()
        {
            using (TestApp.Start())
            {
            }
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), IniFiles.ReadValue(Ini, "Register", "FirstRun"));
            string code = FormMain.register.GetCode();
            // FirstRun is backdated by 3 days and the register dropped, so the next Start reads it
            // back: GetDays gives 3, and the code must not change with the date.
            IniFiles.WriteValue(Ini, "Register", "FirstRun", DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd"));
            FormMain.register = null;
            using (TestApp.Start())
            {
                Assert.Equal(3, FormMain.register.GetDays());
                Assert.Equal(code, FormMain.register.GetCode());
                // Four groups of four uppercase hex digits, e.g. 0A1B-2C3D-4E5F-6789.
                Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$", code);
            }
        }

        [Fact]
        public void IniFilesWriteReadAndCreate()
        {
            // The path with a backslash and the one with slashes name the same file on Windows.
            string path = TestApp.Dir + "\\test.ini";
            File.Delete(TestApp.Dir + "/test.ini");
            Assert.False(IniFiles.Exist(path));
            Assert.True(IniFiles.Create(path));
            Assert.True(IniFiles.Exist(path));
            IniFiles.WriteValue(path, "设置", "名称", "旧值");
            IniFiles.WriteValue(path, "设置", "名称", "新值");
            IniFiles.WriteValue(path, "其他", "名称", "别的");
            Assert.Equal("新值", IniFiles.ReadValue(path, "设置", "名称"));
            Assert.Equal("别的", IniFiles.ReadValue(path, "其他", "名称"));
            // A missing key reads as "", not null.
            Assert.Equal("", IniFiles.ReadValue(path, "设置", "没有"));
            Assert.StartsWith("#配置档案", File.ReadAllText(TestApp.Dir + "/test.ini"));
        }
    }
}
