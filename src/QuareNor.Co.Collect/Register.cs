using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace QuareNor.Co.BLL
{
    /// <summary>
    /// 软件注册（注册信息保存在程序目录下的reg.ini中）
    /// </summary>
    public class Register : Reg
    {
        #region 变量属性

        /// <summary>
        /// 注册文件路径
        /// </summary>
        private static readonly string IniPath = Common.CollectForlder + "\\reg.ini";

        /// <summary>
        /// 注册文件节点名
        /// </summary>
        private const string Section = "Register";

        /// <summary>
        /// 校验注册码用的固定字符串
        /// </summary>
        private const string Salt = "RalmeVex@QuareNor.Co#Reg";

        #endregion

        /// <summary>
        /// 创建时记录第一次使用的日期
        /// </summary>
        public Register()
        {
            // The first-run date is written when a Register is created, so GetDays always finds a
            // FirstRun value.
            InitIni();
        }

        #region 接口实现

        /// <summary>
        /// 获取已保存的注册码
        /// </summary>
        /// <returns>注册码，没有则为空</returns>
        public string Get()
        {
            return IniFiles.ReadValue(IniPath, Section, "Pass");
        }

        /// <summary>
        /// 获取本机的机器码
        /// </summary>
        /// <returns>机器码（XXXX-XXXX-XXXX-XXXX）</returns>
        public string GetCode()
        {
            // The machine code depends on machine name, user name and processor count. Changing
            // any of them changes the code and invalidates a saved pass.
            string hex = Md5Hex(Environment.MachineName + Environment.UserName + Environment.ProcessorCount.ToString());
            // Keeps the first 16 of the 32 hex characters in four groups. For example, a hash
            // starting "0123456789ABCDEF" gives "0123-4567-89AB-CDEF".
            return hex.Substring(0, 4) + "-" + hex.Substring(4, 4) + "-" + hex.Substring(8, 4) + "-" + hex.Substring(12, 4);
        }

        /// <summary>
        /// 获取从第一次使用到现在的天数
        /// </summary>
        /// <returns>天数</returns>
        public int GetDays()
        {
            // ParseExact throws if the stored FirstRun is not in yyyy-MM-dd form.
            DateTime firstRun = DateTime.ParseExact(InitIni(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
            // These are whole days. The result is negative if the clock is set before the
            // first-run date.
            return (DateTime.Today - firstRun).Days;
        }

        /// <summary>
        /// 保存注册码
        /// </summary>
        /// <param name="pass">注册码</param>
        /// <returns>注册码正确并保存则返回true</returns>
        public bool Set(string pass)
        {
            if (!IsValid(pass))
            {
                return false;
            }
            // The pass is stored trimmed, matching the trimmed value IsValid compared.
            IniFiles.WriteValue(IniPath, Section, "Pass", pass.Trim());
            return true;
        }

        /// <summary>
        /// 检查是否已注册
        /// </summary>
        /// <returns>是否已注册</returns>
        public bool Check()
        {
            return IsValid(Get());
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 创建注册文件并写入第一次使用的日期
        /// </summary>
        /// <returns>第一次使用的日期</returns>
        private string InitIni()
        {
            if (!IniFiles.Exist(IniPath))
            {
                IniFiles.Create(IniPath);
            }
            string first = IniFiles.ReadValue(IniPath, Section, "FirstRun");
            // An empty value counts as missing. Only then is today written, so later calls keep
            // the first date.
            if (first == "")
            {
                first = DateTime.Today.ToString("yyyy-MM-dd");
                IniFiles.WriteValue(IniPath, Section, "FirstRun", first);
            }
            return first;
        }

        /// <summary>
        /// 校验注册码是否与本机机器码相符
        /// </summary>
        /// <param name="pass">注册码</param>
        /// <returns>是否有效</returns>
        private bool IsValid(string pass)
        {
            if (pass == null || pass.Trim() == "")
            {
                return false;
            }
            // The expected pass is the uppercase MD5 of the machine code plus Salt. The comparison
            // is case-sensitive, so a lowercase pass fails.
            return Md5Hex(GetCode() + Salt) == pass.Trim();
        }

        /// <summary>
        /// 计算MD5（大写十六进制）
        /// </summary>
        /// <param name="text">字符串</param>
        /// <returns>大写十六进制字符串</returns>
        private static string Md5Hex(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // "X2" gives two uppercase hex digits per byte, so the 16-byte hash becomes 32
                    // characters.
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        #endregion
    }
}
