using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace QuareNor.Common
{
    public class Utils
    {
        /// <summary>
        /// 按字符串分割字符串
        /// </summary>
        public static string[] SplitString(string strContent, string strSplit)
        {
            // Empty entries are kept, so "a,,b" split on "," gives three items. A null strContent
            // throws.
            return strContent.Split(new string[] { strSplit }, StringSplitOptions.None);
        }

        /// <summary>
        /// 对象序列化为XML文本
        /// </summary>
        public static string SerialiazeText(object obj, Type type)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(type).Serialize(writer, obj);
            return writer.ToString();
        }

        /// <summary>
        /// XML文本反序列化为对象，文本为空时返回null
        /// </summary>
        public static object DeserializeText(string text, Type type)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            return new XmlSerializer(type).Deserialize(new StringReader(text));
        }

        /// <summary>
        /// 对象序列化到文件
        /// </summary>
        public static void Serialiaze(string filePath, object obj, Type type)
        {
            // FileMode.Create truncates an existing file before writing.
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                new XmlSerializer(type).Serialize(fs, obj);
            }
        }

        /// <summary>
        /// 文件反序列化为对象，文件不存在时返回null
        /// </summary>
        public static object Deserialize(string filePath, Type type)
        {
            // A missing file returns null. Malformed XML still throws.
            if (!File.Exists(filePath))
            {
                return null;
            }
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                return new XmlSerializer(type).Deserialize(fs);
            }
        }

        /// <summary>
        /// 是否为数字（空字符串表示未设置）
        /// </summary>
        public static bool IsNumeric(string str)
        {
            // The "*" lets "" match, so an empty string counts as numeric. Only ASCII digits pass;
            // signs and decimal points are rejected.
            return str != null && Regex.IsMatch(str, "^[0-9]*$");
        }

        /// <summary>
        /// 以当前时间生成编码
        /// </summary>
        public static string GetDateTimeCode()
        {
            // Gives 17 digits, from the year down to milliseconds. Two calls in the same
            // millisecond return the same code.
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        /// <summary>
        /// 从备份恢复文件
        /// </summary>
        public static void RestoreFile(string backupPath, string filePath)
        {
            // Overwrites filePath if it exists.
            File.Copy(backupPath, filePath, true);
        }

        /// <summary>
        /// 备份文件
        /// </summary>
        public static void BackupFile(string filePath, string backupPath, bool overwrite)
        {
            File.Copy(filePath, backupPath, overwrite);
        }
    }
}
