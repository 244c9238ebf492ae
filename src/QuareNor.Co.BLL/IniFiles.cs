/*
 * Static helpers over the Win32 private-profile API that read and write INI key values, test
 * whether a file exists and create one holding a single header line.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
namespace QuareNor.Co.BLL
{
    public class IniFiles
    {
        /// <summary>
        /// Without a CharSet setting the strings are marshaled as ANSI, matching the
        /// Encoding.Default used when the file is created.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        public static void WriteValue(string IniFilePath, string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, IniFilePath);
        }

        public static string ReadValue(string IniFilePath, string Section, string Key)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(500);
            // A missing key yields the empty default. Values longer than the 500-character buffer
            // come back cut short.
            GetPrivateProfileString(Section, Key, "", temp, 500, IniFilePath);
            return temp.ToString();
        }
        public static bool Exist(string IniFilePath)
        {           
            return File.Exists(IniFilePath);
        }
        /// <summary>
        /// Returns true when the file already exists or the header was written, and false if
        /// writing throws. An exception from opening the writer is outside the try and propagates.
        /// </summary>
        public static bool Create(string IniFilePath)
        {
            FileInfo fi = new FileInfo(IniFilePath);
            bool re = true;
            if (!fi.Exists)
            {
                StreamWriter sw = new StreamWriter(IniFilePath, false, Encoding.Default);

                try
                {
                    sw.Write("#配置档案");
                    sw.Close();
                }
                catch
                {
                    re = false;
                }
            }
            return re;
        }

    }
}
