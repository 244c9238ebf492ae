/*
 * Static helpers for a web-collecting desktop tool, grouped by purpose. They resolve paths under
 * the application folder, build Jet OLE DB connection info for the current template's Collect.mdb,
 * open Excel sheets, write dated log files, pull values out of HTML with regexes or start/end
 * markers, and turn relative links into absolute ones. They also read and write collection rules
 * (co_file), collected field values (co_content) and visited URLs (co_src). Every database method
 * goes through GetDbInfo, so assigning TempName redirects all later queries to another template's
 * database. co_content holds one row per field per page, and GetContentTable joins those rows back
 * into one row per page.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

using QuareNor.Common;
using QuareNor.Safe;
using QuareNor.Database.Common;
using QuareNor.Database.Common.Complex;
using QuareNor.Co.Model;

namespace QuareNor.Co.BLL
{
    /// <summary>
    /// Holds only static members, so the cached connection info, sound buffer and throttle
    /// timestamps are shared by every caller in the process.
    /// </summary>
    public class Common
    {
        #region 变量属性

        /// <summary>
        /// Root for every other path here; the backup, data folder, config file, log and word
        /// folders and the sound file are all built from it with backslash separators.
        /// </summary>
        public static readonly string CollectForlder = Application.StartupPath;

        /// <summary>
        /// Backup database that ResetDataBase passes to Utils.RestoreFile as the source.
        /// </summary>
        public static readonly string DbBakPath = CollectForlder + "\\db.bak";

        /// <summary>
        /// Each template gets a subfolder here holding its own copy of DbName, for example
        /// Data\Default\Collect.mdb.
        /// </summary>
        public static readonly string DataPath = CollectForlder + "\\Data";

        /// <summary>
        /// Configuration file read by GetConfig and written by SetConfig.
        /// </summary>
        public static readonly string ConfigPath = CollectForlder + "\\app.obj";

        public static readonly string DbName = "Collect.mdb";

        /// <summary>
        /// Backing field for TempName. Assigning it directly does not rebuild dbInfo, so a
        /// connection that already exists keeps pointing at the previous template until TempName is
        /// set.
        /// </summary>
        public static string _TempName = "Default";

        /// <summary>
        /// Selects the active template; its name becomes the folder between DataPath and DbName in
        /// the connection string.
        /// </summary>
        public static string TempName
        {
            get
            {
                return _TempName;
            }
            set
            {
                // The name is stored before the connection string is rebuilt, so the new DbInfo
                // already uses the new folder.
                _TempName = value;
                // 创建数据库链接
                dbInfo = new DbInfo("System.Data.OleDb", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DataPath + "\\" + _TempName + "\\" + DbName + ";User ID=;Password=;");
            }
        }

        #endregion

        #region 数据库访问

        /// <summary>
        /// Shared connection info for the current template. It is created lazily by GetDbInfo() or
        /// replaced by the TempName setter.
        /// </summary>
        private static DbInfo dbInfo = null;
        /// <summary>
        /// 获取数据库工厂
        /// </summary>
        /// <returns>返回数据库工厂</returns>
        public static DbInfo GetDbInfo()
        {
            // Lazy creation covers the case where TempName was never assigned; the connection then
            // uses the "Default" folder.
            if (dbInfo == null)
            {
                dbInfo = new DbInfo("System.Data.OleDb", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DataPath + "\\" + _TempName + "\\" + DbName + ";User ID=;Password=;");
            }
            // Callers get the same shared instance until TempName is assigned again.
            return dbInfo;
        }


        /// <summary>
        /// 连接到其他数据库
        /// </summary>
        /// <param name="dbPath">数据库路径</param>
        /// <returns>返回数据库工厂</returns>
        public static DbInfo GetDbInfo(string dbPath)
        {
            // This local shadows the static field, so opening another database file here leaves
            // the shared connection for the current template unchanged.
            DbInfo dbInfo = new DbInfo("System.Data.OleDb", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + ";User ID=;Password=;");
            // A new DbInfo is built on every call; nothing is cached for external paths.
            return dbInfo;
        }

        #endregion

        #region  文件访问

        /// <summary>
        /// 获取日志文件路径
        /// </summary>
        /// <returns>日志目录</returns>
        public static string GetLogPath()
        {
            // Log folder under Config beside the executable; LogWriteln creates it when it is
            // missing.
            return Common.CollectForlder + "\\Config\\Log";
        }

        /// <summary>
        /// 获取脏词文件路径
        /// </summary>
        /// <returns>脏词目录</returns>
        public static string GetWrodPath()
        {
            // Returns the Wrod folder path only; this method neither checks nor creates it.
            return Common.CollectForlder + "\\Config\\Wrod";
        }

        /// <summary>
        /// 连接并打开EXECL
        /// </summary>
        /// <param name="filePath">文件名</param>
        /// <returns>返回EXECL的一张表</returns>
        public static System.Data.DataTable OpenExcel(string filePath)
        {
            // Returned as null only if setup fails before the second try block assigns a table.
            System.Data.DataTable dataTable = null;
            // 准备连接执行语句
            string excelConnectionString = "Provider=Microsoft.Jet.OleDb.4.0;";
            // The Excel file path goes straight into the Jet connection string; "Excel 8.0" in the
            // extended properties selects the Jet Excel driver.
            excelConnectionString += "data source=" + filePath + ";";
            excelConnectionString += "Extended Properties=Excel 8.0;";
            // One connection object serves both steps: it is opened for the schema read, closed,
            // then handed to the data adapter.
            System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(excelConnectionString);
            // Stays empty if the schema step fails, and then the later select targets an empty
            // bracketed name.
            string tableName = "";
            try
            {
                // 打开连接取得EXECL表结构
                connection.Open();
                // The fourth restriction asks the schema for entries of type TABLE only. Row 0 is
                // taken as the sheet to read, so only one sheet is ever loaded.
                System.Data.DataTable schemaTable = connection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                // When the workbook reports no tables, Rows[0] throws and the catch below shows
                // the message instead.
                tableName = schemaTable.Rows[0]["TABLE_NAME"].ToString();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than rethrown, so the method continues into
                // the read step.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closed here because the adapter below opens and closes a closed connection by
                // itself during Fill.
                connection.Close();
            }
            DataSet dataSet = new DataSet();
            try
            {
                string strSql = "";
                // Sheet names are wrapped in brackets because Jet names often contain '$' or
                // spaces.
                strSql = "select * from [" + tableName + "]";
                System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(strSql, connection);
                // The table is created before Fill, so a failed Fill still returns an empty table
                // named after the sheet instead of null.
                dataTable = new System.Data.DataTable(tableName);
                da.Fill(dataTable);
                // Sleeps 100 ms and pumps the message loop so the form stays responsive after a
                // long fill.
                DoEvents(100);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill normally leaves the connection closed; this check covers an exception
                // thrown while it was still open.
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
                connection = null;
            }
            // Can be an empty table when either step failed; the error has already been shown in a
            // message box.
            return dataTable;
        }

        /// <summary>
        ///  写入日志
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="errFlag">是否错误</param>
        public static void LogWriteln(string text, bool errFlag)
        {
            // Creates one file per day and kind, for example Config\Log\Error(2024-01-31).txt for
            // errors and System(...) for other entries.
            string logPath = GetLogPath();
            // The yyyy-MM-dd date in the name starts a new file at midnight, and errFlag decides
            // which of the two daily files receives the entry.
            string logFile = logPath + "\\" + (errFlag ? "Error" : "System") + "(" + DateTime.Now.ToString("yyyy-MM-dd") + ").txt";

            // 如果为空则创建该目录
            if (!Directory.Exists(logPath))
            {
                // Creates missing parent folders too, so the first write after installation works.
                Directory.CreateDirectory(logPath);
            }
            // Both branches write the same blank-line and timestamp header; AppendText adds to an
            // existing file and CreateText starts a new one.
            if (File.Exists(logFile))
            {
                StreamWriter myWriter = File.AppendText(logFile);
                // The timestamp uses the current culture's default DateTime format.
                myWriter.WriteLine("\n\n" + DateTime.Now.ToString() + ":\n");
                myWriter.WriteLine(text);
                // Closing flushes the entry to disk; the file is not kept open between calls.
                myWriter.Close();
            }
            else
            {
                // Reached only for the first entry of the day of this kind.
                StreamWriter myWriter = File.CreateText(logFile);
                myWriter.WriteLine("\n\n" + DateTime.Now.ToString() + ":\n");
                myWriter.WriteLine(text);
                myWriter.Close();
            }
        }

        #endregion

        #region  字符处理

        /// <summary>
        /// 去掉HTML中所有"<"+"内容"+">"
        /// </summary>
        /// <param name="HtmlCode">HTML代码</param>
        /// <returns>字符串</returns>
        public static string RemoveHtml(string HtmlCode)
        {
            // Works on a copy; each matched tag text is replaced everywhere it occurs in the
            // string.
            string strOutput = HtmlCode;
            //匹配　 
            foreach (Match m in Regex.Matches(HtmlCode, @"<.+?>"))
            {
                // The lazy ".+?" makes each match stop at the first '>', so "<b>x</b>" loses both
                // tags and leaves "x". A tag broken across lines is not matched, because '.' does
                // not match a newline here.
                strOutput = strOutput.Replace(m.Value, "");
            }
            return (strOutput);
        }

        /// <summary>
        /// 去掉HTML中所有超链接"<"+"a"+">"
        /// </summary>
        /// <param name="HtmlCode">HTML代码</param>
        /// <returns>字符串</returns>
        public static string RemoveLink(string HtmlCode)
        {
            // Only anchor tags are stripped; the text between them stays, so <a href="u">Home</a>
            // becomes "Home".
            string strOutput = HtmlCode;
            //匹配　 
            foreach (Match m in Regex.Matches(HtmlCode, "<(a|A|/a|/A)[^>]*>"))
            {
                // A replacement removes every copy of that exact tag text, not only the matched
                // position.
                strOutput = strOutput.Replace(m.Value, "");
            }
            return (strOutput);
        }

        /// <summary>
        /// 获取超链接和脚本
        /// </summary>
        /// <param name="HtmlCode">HTML代码</param>
        /// <returns>字符串</returns>
        public static string GetHref(string HtmlCode)
        {
            // Results are joined with '|' and the string ends with a trailing '|', for example
            // "a.html|/b.html|"; callers split on it.
            string strOutput = "";
            // The optional quote and the run of word, slash, dot, colon, dash and underscore
            // characters mark a URL start; [\S]* then takes the rest up to whitespace, so closing
            // quotes or '>' can remain in the value.
            string regstr = @"(h|H)(r|R)(e|E)(f|F) *= *('|\"")?((\w|\\|\/|\.|:|-|_)+)[\S]*";
            foreach (Match m in Regex.Matches(HtmlCode, regstr))
            {
                // The leading "href=" is removed case-insensitively before the value is trimmed
                // and appended.
                strOutput += Regex.Replace(m.Value, "href=", "", RegexOptions.IgnoreCase).Trim() + "|";
            }
            return (strOutput);
        }

        /// <summary>
        /// 根据正则表达式获取匹配匹符合要求的字符,依次返回集合
        /// </summary>
        /// <param name="HtmlCode">HTML代码</param>
        /// <param name="regCode">正则表达式</param>
        /// <param name="isMultiple">是否多条</param>
        /// <returns>匹配后字符串列表</returns>
        public static List<string> GetRegLink(string HtmlCode, string regCode, bool isMultiple)
        {
            // Stays null when regCode has no {value} placeholder, so callers must check for null
            // as well as for an empty list.
            List<string> matchValue = null;
            bool needRegex = false;
            // {value} marks the part to extract; without it, neither the regex nor the marker
            // search runs.
            if (regCode.Contains("{value}"))
            {
                needRegex = true;
            }
            if (needRegex)
            {
                matchValue = new List<string>();
                // Any "{key" text switches to regex mode; otherwise regCode is treated as literal
                // text before and after {value}.
                if (regCode.IndexOf("{key") >= 0)
                {
                    // Key placeholders become named groups that stop at whitespace or '>', so they
                    // match attribute-like text without crossing into the next tag.
                    string regTextVar = regCode.Replace("{key1}", "(?<key1>[^\\s>]*)");
                    regTextVar = regTextVar.Replace("{key2}", "(?<key2>[^\\s>]*)");
                    regTextVar = regTextVar.Replace("{key3}", "(?<key3>[^\\s>]*)");
                    // The value group also stops at whitespace or '>', and the trailing [^>]* then
                    // takes the rest of the tag. For example, "href={value}" on href=a.html
                    // target=_blank captures "a.html".
                    regTextVar = regTextVar.Replace("{value}", "(?<value>[^\\s>]*)[^>]*");
                    // Multiple mode collects every match; single mode keeps only the first match
                    // and adds nothing when there is none.
                    if (isMultiple)
                    {
                        // Compiled speeds up repeated scanning, but a new Regex is built on each
                        // call.
                        Regex regexVar = new Regex(regTextVar, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                        foreach (Match mat in regexVar.Matches(HtmlCode))
                        {
                            matchValue.Add(mat.Groups["value"].ToString().Trim());
                        }
                    }
                    else
                    {
                        // Singleline lets '.' in user-written patterns cross line breaks when only
                        // the first match is needed.
                        Regex regexVar = new Regex(regTextVar, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        Match mat = regexVar.Match(HtmlCode);
                        if (mat.Success)
                        {
                            matchValue.Add(mat.Groups["value"].ToString().Trim());
                        }
                    }
                }
                else
                {
                    // Splits the rule into its literal start marker [0] and end marker [1] around
                    // {value}; both indexes are used below, so the rule must split into at least
                    // two parts.
                    string[] regArrayVar = Utils.SplitString(regCode, "{value}");
                    if (isMultiple)
                    {
                        // RegLoop collects every start/end pair from left to right into the same
                        // list.
                        RegLoop(HtmlCode, regArrayVar[0], regArrayVar[1], matchValue);
                    }
                    else
                    {
                        // The search is ordinal and case-sensitive, unlike the regex branch.
                        int reginStrPos = HtmlCode.IndexOf(regArrayVar[0]);
                        if (reginStrPos >= 0)
                        {
                            // Cuts the text after the start marker so the end marker is looked for
                            // only after it.
                            HtmlCode = HtmlCode.Substring(reginStrPos + regArrayVar[0].Length);
                            int regoutStrPos = HtmlCode.IndexOf(regArrayVar[1]);
                            // The check is > 0, so an end marker found right after the start
                            // marker (an empty value) adds nothing.
                            if (regoutStrPos > 0)
                            {
                                matchValue.Add(HtmlCode.Substring(0, regoutStrPos));
                            }
                        }
                    }
                }
            }
            // Values are returned in document order.
            return matchValue;
        }

        /// <summary>
        /// 根据正则表达式获取匹配匹符合要求的字符,依次返回集合
        /// </summary>
        /// <param name="HtmlCode">HTML代码</param>
        /// <param name="regCode">正则表达式</param>
        /// <param name="isMultiple">是否多条</param>
        /// <returns>匹配后字符串数组</returns>
        public static List<string> GetRegContent(string HtmlCode, string regCode, bool isMultiple)
        {
            // Same contract as GetRegLink: null when regCode has no {value}, otherwise a list that
            // may be empty.
            List<string> matchValue = null;
            bool needRegex = false;
            if (regCode.Contains("{value}"))
            {
                needRegex = true;
            }
            if (needRegex)
            {
                matchValue = new List<string>();
                if (regCode.IndexOf("{key") >= 0)
                {
                    // Unlike GetRegLink, groups here use [^>]* and so may contain spaces, which
                    // suits text content rather than single URL tokens.
                    string regTextVar = regCode.Replace("{key1}", "(?<key1>[^>]*)");
                    regTextVar = regTextVar.Replace("{key2}", "(?<key2>[^>]*)");
                    regTextVar = regTextVar.Replace("{key3}", "(?<key3>[^>]*)");
                    // The value runs up to the next '>'. For example, "<title>{value}</title>" on
                    // <title>Hello World</title> captures "Hello World</title" after trimming,
                    // because '<' is still allowed.
                    regTextVar = regTextVar.Replace("{value}", "(?<value>[^>]*)[^>]*");
                    if (isMultiple)
                    {
                        // Each match adds its trimmed value group to the list in order.
                        Regex regexVar = new Regex(regTextVar, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                        foreach (Match mat in regexVar.Matches(HtmlCode))
                        {
                            matchValue.Add(mat.Groups["value"].ToString().Trim());
                        }
                    }
                    else
                    {
                        // Case-insensitive and Singleline; only the first match is used.
                        Regex regexVar = new Regex(regTextVar, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        Match mat = regexVar.Match(HtmlCode);
                        if (mat.Success)
                        {
                            matchValue.Add(mat.Groups["value"].ToString().Trim());
                        }
                    }
                }
                else
                {
                    // Literal marker mode, identical to the one in GetRegLink.
                    string[] regArrayVar = Utils.SplitString(regCode, "{value}");
                    if (isMultiple)
                    {
                        // Collects every start/end pair between the markers.
                        RegLoop(HtmlCode, regArrayVar[0], regArrayVar[1], matchValue);
                    }
                    else
                    {
                        // Only the first start marker and the end marker after it are used.
                        int reginStrPos = HtmlCode.IndexOf(regArrayVar[0]);
                        if (reginStrPos >= 0)
                        {
                            HtmlCode = HtmlCode.Substring(reginStrPos + regArrayVar[0].Length);
                            int regoutStrPos = HtmlCode.IndexOf(regArrayVar[1]);
                            if (regoutStrPos > 0)
                            {
                                // The captured text is not trimmed here, unlike the regex
                                // branches.
                                matchValue.Add(HtmlCode.Substring(0, regoutStrPos));
                            }
                        }
                    }
                }
            }
            return matchValue;
        }

        /// <summary>
        /// 循环出内容
        /// </summary>
        /// <param name="HtmlCode">源码</param>
        /// <param name="startStr">开始字符串</param>
        /// <param name="endStr">结束字符串</param>
        /// <param name="MatchVale">匹配集合</param>
        private static void RegLoop(string HtmlCode, string startStr, string endStr, List<string> MatchVale)
        {
            // Stops when the start marker no longer occurs in the remaining text. Example:
            // "<b>1</b><b>2</b>" with "<b>" and "</b>" adds "1" and then "2".
            int reginStrPos = HtmlCode.IndexOf(startStr);
            if (reginStrPos >= 0)
            {
                // Everything up to and including the start marker is dropped, so each call moves
                // forward and the recursion ends.
                HtmlCode = HtmlCode.Substring(reginStrPos + startStr.Length);
                int regoutStrPos = HtmlCode.IndexOf(endStr);
                // When the end marker is missing or directly follows the start, nothing is added
                // and the search goes on from just past this start marker.
                if (regoutStrPos > 0)
                {
                    MatchVale.Add(HtmlCode.Substring(0, regoutStrPos));
                    // Continues after the end marker, so pairs do not overlap.
                    HtmlCode = HtmlCode.Substring(regoutStrPos + endStr.Length);
                }
                // Each pair found adds one level of recursion.
                RegLoop(HtmlCode, startStr, endStr, MatchVale);
            }
        }

        /// <summary>
        /// 取图片下载地址
        /// </summary>
        /// <param name="HtmlCode">HTML代码</param>
        /// <returns>字符串</returns>
        public static string GetImagesSrc(string HtmlCode)
        {
            // Builds a '|'-separated list with one entry per <img> tag; a tag without a usable src
            // gives an empty entry, as in "a.jpg||b.png|".
            StringBuilder sb = new StringBuilder();
            string pattern = @"<img.+?>";
            // Multiline only affects ^ and $, so .+? still stops at the first '>' and a tag split
            // across lines is not matched.
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            MatchCollection ms = r.Matches(HtmlCode);
            foreach (Match m in ms)
            {
                // GetImg extracts the address from this one tag's text.
                sb.Append(GetImg(m.Value) + "|");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// 获取图片地址
        /// </summary>
        /// <param name="ImgString">图片字符串</param>
        /// <returns>字符串</returns>
        private static string GetImg(string ImgString)
        {
            // Returned empty when the tag has no src= matching the pattern.
            string srcVal = "";
            // The src value runs to the next quote, whitespace or '>', then needs a dot; the empty
            // alternative lets the extension group match nothing.
            string pattern0 = @"src=['""]?[^'""\s>]+\.(bmp|jpg|gif|png|)";
            Regex r0 = new Regex(pattern0, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match m0 = r0.Match(ImgString);
            if (m0.Success)
            {
                // Removes "src=" in any case, then strips single and double quotes from both ends,
                // so src="img/a.jpg" gives img/a.jpg.
                srcVal = Regex.Replace(m0.Value, "src=", "", RegexOptions.IgnoreCase).Trim('\'').Trim('"');
            }
            return (srcVal);
        }

        /// <summary>
        /// 通过实际网址获取相对应的绝对路径
        /// </summary>
        /// <param name="oldSrc">原地址</param>
        /// <param name="httpUrl">http网站路径</param>
        /// <returns>绝对路径</returns>
        public static string GetMapSrc(string oldSrc, string httpUrl)
        {
            oldSrc = oldSrc.Trim();
            httpUrl = httpUrl.Trim();
            string startStr = "http://";
            string newSrc = "";
            int m = httpUrl.LastIndexOf('/');
            if (m > httpUrl.IndexOf("//") + 1)
                httpUrl = httpUrl.Substring(0, m);
            // Absolute http/https addresses are returned unchanged, whatever the page address is.
            if (oldSrc.StartsWith(startStr, StringComparison.OrdinalIgnoreCase) || oldSrc.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                //如果是以http://或https://开头的则直接返回
                newSrc = oldSrc;
            }
            else
            {
                if (oldSrc.StartsWith("/"))
                {
                    // The page's scheme is used for root-relative links: https pages give https
                    // links, and anything else gives http.
                    if (httpUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    {
                        startStr = "https://";
                    }
                    if (httpUrl.StartsWith(startStr, StringComparison.OrdinalIgnoreCase))
                    {
                        // The scheme is removed so the next IndexOf('/') finds the end of the
                        // host.
                        httpUrl = httpUrl.Substring(startStr.Length);
                    }
                    int i = httpUrl.IndexOf('/');
                    // Keeps only the host, for example site.com/a/b becomes site.com.
                    if (i > 0)
                        httpUrl = httpUrl.Substring(0, i);
                    //如果是以/开头的则加在本站后面
                    newSrc = startStr + httpUrl + oldSrc;
                    //如果是以//开头的则沿用本页协议
                    if (oldSrc.StartsWith("//"))
                        newSrc = startStr + oldSrc.Substring(2);
                }
                else
                {
                    //否则为相对文件取得所在文件夹（在判断是否是以./或多个../开头以得到准确绝对路径）
                    if (oldSrc.StartsWith("./"))
                    {
                        newSrc = httpUrl + oldSrc.Trim('.');
                    }
                    else
                    {
                        while (oldSrc.StartsWith(".."))
                        {
                            // Trim also removes dots and slashes at the end of oldSrc, not only at
                            // the start.
                            oldSrc = oldSrc.Trim('.').Trim('/');
                            int k = httpUrl.LastIndexOf('/');
                            // The same scheme guard stops the climb at the host, so extra "../"
                            // levels cannot remove it.
                            if (k > httpUrl.IndexOf("//") + 1)
                                httpUrl = httpUrl.Substring(0, k);
                        }
                        // Plain relative names like "x.jpg" go straight to the current folder.
                        newSrc = httpUrl + "/" + oldSrc;
                    }
                }
            }
            return newSrc;
        }

        #endregion

        #region 数据库操作

        /// <summary>
        /// 获取采集存储的视图对象
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>采集存储的视图对象</returns>
        public static CoFile GetCoFile(int id)
        {
            // Loads the full rule for one id; returns null when no row matches.
            DataTable dt = DbHelper.TabQuery(GetDbInfo(), "select top 1 * from co_file where id=" + id);
            CoFile file = null;
            // Exactly one row is expected, because "top 1" caps the result.
            if (dt.Rows.Count == 1)
            {
                DataRow dr = dt.Rows[0];
                file = new CoFile();
                // The id comes from the argument rather than the row.
                file.id = id;
                file.rndcode = dr["rndcode"].ToString();
                file.url = dr["url"].ToString();
                file.name = dr["name"].ToString();
                file.startstr = dr["startstr"].ToString();
                file.endstr = dr["endstr"].ToString();
                file.startcode = dr["startcode"].ToString();
                file.endcode = dr["endcode"].ToString();
                file.addtime = dr["addtime"].ToString();
                file.mdbpath = dr["mdbpath"].ToString();
                file.mdbsql = dr["mdbsql"].ToString();
                file.purl = dr["purl"].ToString();
                file.rpestr = dr["rpestr"].ToString();
                file.furl = dr["furl"].ToString();
                // uploadcount, overtime and isfixedtime are cast directly to int, so these columns
                // must hold integer values for the row to load.
                file.uploadcount = (int)dr["uploadcount"];
                file.reencode = dr["reencode"].ToString();
                file.rsencode = dr["rsencode"].ToString();
                file.corsencode = dr["corsencode"].ToString();
                file.overtime = (int)dr["overtime"];
                file.isfixedtime = (int)dr["isfixedtime"];
                // Dbfields, Postpros and cmstemplet are not loaded here; they are read by their
                // own methods below.
                file.postatt = dr["postatt"].ToString();
            }
            return file;
        }

        /// <summary>
        /// 获取采集存储的字段集合
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>采集存储的字段集合</returns>
        public static CoFieldsCollection GetCoFieldsCollection(int id)
        {
            // Only the serialized Dbfields column is read; the collection is rebuilt from its
            // text.
            DataTable dt = DbHelper.TabQuery(GetDbInfo(), "select top 1 Dbfields from co_file where id=" + id);
            // Returned empty when no rule matches the id.
            CoFieldsCollection coFields = new CoFieldsCollection();
            // Pauses 100 ms and pumps messages between the query and the deserialization.
            DoEvents(100);
            if (dt.Rows.Count == 1)
            {
                DataRow dr = dt.Rows[0];
                // A deserialization failure is not caught here, unlike in
                // GetNameAndValueCollection.
                coFields = (CoFieldsCollection)Utils.DeserializeText(dr["Dbfields"].ToString(), coFields.GetType());
            }
            return coFields;
        }

        /// <summary>
        /// 获取采集发布的前处理和后处理集合
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>采集存储的处理集合</returns>
        public static NameAndValueCollection GetNameAndValueCollection(int id)
        {
            // Reads only the serialized Postpros column.
            DataTable dt = DbHelper.TabQuery(GetDbInfo(), "select top 1 Postpros from co_file where id=" + id);
            NameAndValueCollection nameAndValue = new NameAndValueCollection();
            DoEvents(100);
            if (dt.Rows.Count == 1)
            {
                DataRow dr = dt.Rows[0];
                try
                {
                    // When the stored text cannot be deserialized, the empty collection created
                    // above is returned instead.
                    nameAndValue = (NameAndValueCollection)Utils.DeserializeText(dr["Postpros"].ToString(), nameAndValue.GetType());
                }
                catch
                {
                }
            }
            return nameAndValue;
        }


        /// <summary>
        /// 获取采集存储标签
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>采集存储的视图字符串</returns>
        public static string GetCmsTemplet(int id)
        {
            // Returns "" when the lookup gives null, so callers never receive null from this
            // method.
            object obj = DbHelper.GetSingle(GetDbInfo(), "select top 1 cmstemplet from co_file where id=" + id);
            return obj == null ? "" : obj.ToString();
        }

        /// <summary>
        /// 获取采集存储的视图对象
        /// </summary>
        /// <param name="dr">数据库中存储的数据</param>
        /// <returns>采集存储的视图对象</returns>
        private static CoProperty GetCoProperty(DataRow dr)
        {
            // Returns null for a null row, so callers can pass a lookup result without checking it
            // first.
            CoProperty property = null;
            if (dr != null)
            {
                property = new CoProperty();
                // Reads only the five columns selected by the public overloads; a row lacking any
                // of them fails here.
                property.id = (int)dr["id"];
                property.rndcode = dr["rndcode"].ToString();
                property.url = dr["url"].ToString();
                property.name = dr["name"].ToString();
                property.isfixedtime = (int)dr["isfixedtime"];
            }
            return property;
        }

        /// <summary>
        /// 获取采集存储的视图对象
        /// </summary>
        /// <param name="httpSrc">地址</param>
        /// <returns>采集存储的视图对象</returns>
        public static CoProperty GetCoProperty(string httpSrc)
        {
            // Finds a rule by its start URL; the URL is passed through StringHelper.SqlFilter
            // before it goes into the SQL text.
            DataTable dt = DbHelper.TabQuery(GetDbInfo(), "select top 1 id,url,rndcode,name,isfixedtime from co_file where url='" + StringHelper.SqlFilter(httpSrc) + "'");
            CoProperty property = null;
            // Only the first matching rule is used; returns null when none matches.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                property = GetCoProperty(dr);
            }
            return property;
        }

        /// <summary>
        /// 获取采集存储的视图对象
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>采集存储的视图对象</returns>
        public static CoProperty GetCoProperty(int id)
        {
            // Same lookup as above, but by numeric id, which needs no quoting.
            DataTable dt = DbHelper.TabQuery(GetDbInfo(), "select top 1 id,url,rndcode,name,isfixedtime from co_file where id=" + id);
            CoProperty property = null;
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                property = GetCoProperty(dr);
            }
            return property;
        }

        /// <summary>
        /// 获取采集对象视图集合
        /// </summary>
        /// <returns>采集存储的视图对象集合</returns>
        public static List<CoProperty> GetCoPropertys()
        {
            // Reads all rules with only the columns needed for a list view, without the large
            // serialized fields.
            DataTable table = DbHelper.TabQuery(GetDbInfo(), "select id,url,rndcode,name,isfixedtime from co_file");
            List<CoProperty> list = new List<CoProperty>();
            // One CoProperty per rule, in the order the database returns the rows.
            foreach (DataRow dr in table.Rows)
            {
                CoProperty property = GetCoProperty(dr);
                list.Add(property);
            }
            return list;
        }

        /// <summary>
        /// 获取采集内容联合表
        /// </summary>
        /// <param name="Cofile">采集规则对象</param>
        /// <param name="postFlag">发布状态(2为全部)</param>
        /// <returns>数据表</returns>
        public static DataTable GetContentTable(CoFile Cofile, int postFlag)
        {
            // Returns an empty table with no columns when the rule, its field list or its content
            // is missing.
            DataTable table = new DataTable();
            if (Cofile != null)
            {
                CoFieldsCollection dbfields = Cofile.Dbfields;
                if (dbfields != null)
                {
                    // postFlag 0 or 1 filters on the posted column, and 2 drops the filter; the
                    // trailing "and" joins it to the fileid condition.
                    string strWhere = (postFlag == 2) ? "" : (" posted=" + postFlag + " and ");
                    // Ordering by filename groups all field rows of one page together, which the
                    // merge loop below depends on.
                    string strSql = "select * from co_content where " + strWhere + " fileid=" + Cofile.id + " Order By filename";
                    DataTable tempTable = DbHelper.TabQuery(GetDbInfo(), strSql);
                    if (tempTable.Rows.Count > 0)
                    {
                        // Builds the columns only when content exists: fileid, filename, addtime
                        // (DateTime) and one column per configured field.
                        table.Columns.Add("fileid");
                        table.Columns.Add("filename");
                        DataColumn Column = new DataColumn("addtime", System.Type.GetType("System.DateTime"));
                        table.Columns.Add(Column);
                        foreach (CoFields fields in dbfields)
                        {
                            // Two fields with the same name would make Columns.Add throw a
                            // DuplicateNameException.
                            table.Columns.Add(fields.fieldname);
                        }
                        DataRow row = null;
                        string tempFilename = "";
                        foreach (DataRow drTemp in tempTable.Rows)
                        {
                            string filename = drTemp["filename"].ToString();
                            string fieldName = drTemp["fieldname"].ToString();
                            // A new output row starts only when filename changes. Example: rows
                            // (p1,title),(p1,body),(p2,title) give two output rows, p1 with title
                            // and body, p2 with title.
                            if (tempFilename != filename)
                            {
                                row = table.NewRow();
                            }
                            row["fileid"] = drTemp["fileid"];
                            row["filename"] = filename;
                            row["addtime"] = drTemp["addtime"];
                            // Stored values for fields no longer in the rule are skipped, not
                            // added as columns.
                            if (table.Columns.Contains(fieldName))
                            {
                                row[fieldName] = drTemp["content"];
                            }
                            if (tempFilename != filename)
                            {
                                // Added once, on its first field; later fields of the same page
                                // fill the row already in the table.
                                table.Rows.Add(row);
                            }
                            // Remembers the current page so the next source row can tell whether
                            // it belongs to the same page.
                            tempFilename = filename;
                        }
                    }
                }
            }
            return table;
        }


        /// <summary>
        /// 查询是否存在该页面　
        /// </summary>
        /// <param name="httpSrc">网址</param>
        /// <returns>是否存在</returns>
        public static bool ExistsFile(string httpSrc)
        {
            // True when a rule already uses this URL; CopyUrlFromDataBase checks it before
            // inserting.
            return DbHelper.Exists(GetDbInfo(), "select top 1 id from co_file where url='" + StringHelper.SqlFilter(httpSrc) + "'");
        }

        /// <summary>
        /// 查询是否存在该页面(用于检查是否已经采集)
        /// </summary>
        /// <param name="httpSrc">网址</param>
        /// <returns>是否存在</returns>
        public static bool ExistsCollectUrl(string httpSrc)
        {
            // Looks in the co_src history of fetched addresses rather than in the rules.
            return DbHelper.Exists(GetDbInfo(), "select top 1 fileid from co_src where filesrc='" + StringHelper.SqlFilter(httpSrc) + "'");
        }

        /// <summary>
        /// 查询是否存在该内容addfile
        /// </summary>
        /// <param name="fileid">关联ID</param>
        /// <param name="filename">内容(网址)</param>
        /// <returns>是否存在</returns>
        public static bool ExistsDbFile(int fileid, string filename)
        {
            // An empty filename returns false at once and skips the query.
            if (filename != "")
            {
                return DbHelper.Exists(GetDbInfo(), "select top 1 fileid from co_content where fileid=" + fileid + " and filename='" + StringHelper.SqlFilter(filename) + "'");
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 复制采集规则
        /// </summary>
        /// <param name="id">主键</param>
        /// <param name="newurl">网址</param>
        /// <param name="newname">网址名</param>
        public static bool CopyUrlFromDataBase(int id, string newurl, string newname)
        {
            // Copies the source rule with a new rndcode, URL, name and addtime; every other
            // column, serialized ones included, is copied as stored.
            DataTable OldTable = DbHelper.TabQuery(GetDbInfo(), "select top 1 * from co_file where id=" + id);
            bool flag = false;
            if (OldTable.Rows.Count > 0)
            {
                // Copying is refused when a rule with the new URL already exists; the method then
                // returns false.
                if (!ExistsFile(newurl))
                {
                    DataRow row = OldTable.Rows[0];
                    // Utils.GetDateTimeCode supplies the rndcode of the copy.
                    string rndcode = Utils.GetDateTimeCode();
                    // uploadcount, overtime and isfixedtime are copied as unquoted numbers; the
                    // text columns pass through StringHelper.SqlFilter.
                    string sql = "insert into co_file(rndcode,url,name,startstr,endstr,startcode,endcode,addtime,mdbpath,mdbsql,purl,rpestr,furl,uploadcount,reencode,rsencode,corsencode,overtime,Dbfields,Postpros,postatt,cmstemplet,isfixedtime) values('" + rndcode + "', '" + StringHelper.SqlFilter(newurl) + "','" + StringHelper.SqlFilter(newname) + "','" + StringHelper.SqlFilter(row["startstr"].ToString()) + "','" + StringHelper.SqlFilter(row["endstr"].ToString()) + "','" + StringHelper.SqlFilter(row["startcode"].ToString()) + "','" + StringHelper.SqlFilter(row["endcode"].ToString()) + "','" + DateTime.Now.ToString() + "','" + StringHelper.SqlFilter(row["mdbpath"].ToString()) + "','" + StringHelper.SqlFilter(row["mdbsql"].ToString()) + "','" + StringHelper.SqlFilter(row["purl"].ToString()) + "','" + StringHelper.SqlFilter(row["rpestr"].ToString()) + "','" + StringHelper.SqlFilter(row["furl"].ToString()) + "'," + row["uploadcount"].ToString() + ",'" + StringHelper.SqlFilter(row["reencode"].ToString()) + "','" + StringHelper.SqlFilter(row["rsencode"].ToString()) + "','" + StringHelper.SqlFilter(row["corsencode"].ToString()) + "'," + row["overtime"].ToString() + ",'" + StringHelper.SqlFilter(row["Dbfields"].ToString()) + "','" + StringHelper.SqlFilter(row["Postpros"].ToString()) + "','" + StringHelper.SqlFilter(row["postatt"].ToString()) + "','" + StringHelper.SqlFilter(row["cmstemplet"].ToString()) + "'," + row["isfixedtime"].ToString() + ")";
                    DbHelper.ExecuteSql(GetDbInfo(), sql);
                    // Set after ExecuteSql, whose return value is not checked.
                    flag = true;
                }
            }
            // False when the source id is missing or the new URL is already taken.
            return flag;
        }

        /// <summary>
        /// 删除采集规则及采集过记录及采集过的文件
        /// </summary>
        /// <param name="id">主键</param>
        public static void DeleteUrlFromDataBase(int id)
        {
            // -1 is treated as "no rule selected" and nothing is deleted.
            if (id != -1)
            {
                // Removes the rule and then its collected content and fetch history, as three
                // separate statements.
                string sql = "delete from co_file where id=" + id;
                DbHelper.ExecuteSql(GetDbInfo(), sql);
                sql = "delete from co_content where fileid=" + id;
                DbHelper.ExecuteSql(GetDbInfo(), sql);
                sql = "delete from co_src where fileid=" + id;
                DbHelper.ExecuteSql(GetDbInfo(), sql);
            }
        }

        /// <summary>
        /// 删除采集数据
        /// </summary>
        /// <param name="id">主键</param>
        public static void DeleteDataFromDataBase(int id)
        {
            // Clears the collected data and fetch history but keeps the rule itself.
            if (id != -1)
            {
                string sql = "delete from co_content where fileid=" + id;
                DbHelper.ExecuteSql(GetDbInfo(), sql);
                sql = "delete from co_src where fileid=" + id;
                DbHelper.ExecuteSql(GetDbInfo(), sql);
            }
        }

        /// <summary>
        /// 重置数据库
        /// </summary>
        public static void ResetDataBase()
        {
            // Passes the backup path and the current template's database path to
            // Utils.RestoreFile.
            Utils.RestoreFile(DbBakPath, DataPath + "\\" + _TempName + "\\" + DbName);
        }

        /// <summary>
        /// 新建采集规则
        /// </summary>
        /// <param name="file">采集存储的视图对象</param>
        /// <returns>影响行数</returns>
        public static int AddCoFile(CoFile file)
        {
            // Inserts only the basic columns; the rest are left to the table defaults and set
            // later by UpdateCoFile and the column-specific updaters.
            string sql = "insert into co_file(rndcode,url,name,startstr,endstr,startcode,endcode,corsencode,addtime,postatt) values('" + StringHelper.SqlFilter(file.rndcode) + "', '" + StringHelper.SqlFilter(file.url) + "','" + StringHelper.SqlFilter(file.name) + "','" + StringHelper.SqlFilter(file.startstr) + "','" + StringHelper.SqlFilter(file.endstr) + "','" + StringHelper.SqlFilter(file.startcode) + "','" + StringHelper.SqlFilter(file.endcode) + "','" + StringHelper.SqlFilter(file.corsencode) + "','" + file.addtime + "','" + StringHelper.SqlFilter(file.postatt) + "')";
            // Returns the ExecuteSql result for the insert.
            return DbHelper.ExecuteSql(GetDbInfo(), sql);
        }

        /// <summary>
        /// 修改采集对象
        /// </summary>
        /// <param name="file">采集存储的视图对象</param>
        public static void UpdateCoFile(CoFile file)
        {
            // Updates the editable settings. rndcode, addtime, Dbfields, Postpros, cmstemplet and
            // isfixedtime are not changed here; each serialized or special column has its own
            // updater.
            string sql = "update co_file set url='" + StringHelper.SqlFilter(file.url) + "',name='" + StringHelper.SqlFilter(file.name) + "', startstr='" + StringHelper.SqlFilter(file.startstr) + "',endstr='" + StringHelper.SqlFilter(file.endstr) + "', startcode='" + StringHelper.SqlFilter(file.startcode) + "',endcode='" + StringHelper.SqlFilter(file.endcode) + "',mdbpath='" + StringHelper.SqlFilter(file.mdbpath) + "',mdbsql='" + StringHelper.SqlFilter(file.mdbsql) + "',purl='" + StringHelper.SqlFilter(file.purl) + "',rpestr='" + StringHelper.SqlFilter(file.rpestr) + "',furl='" + StringHelper.SqlFilter(file.furl) + "',uploadcount=" + file.uploadcount.ToString() + ",reencode='" + StringHelper.SqlFilter(file.reencode) + "',rsencode='" + StringHelper.SqlFilter(file.rsencode) + "',corsencode='" + StringHelper.SqlFilter(file.corsencode) + "',overtime=" + file.overtime.ToString() + ",postatt='" + StringHelper.SqlFilter(file.postatt) + "' where id=" + file.id.ToString();
            DbHelper.ExecuteSql(GetDbInfo(), sql);
        }

        /// <summary>
        /// 修改采集对象
        /// </summary>
        /// <param name="id">主键</param>
        /// <param name="isfixedtime">定时采集</param>
        public static void UpdateCoFile(int id, int isfixedtime)
        {
            // Both values are ints, so they go into the SQL text as plain numbers.
            string sql = "update co_file set isfixedtime=" + isfixedtime + " where id=" + id;
            DbHelper.ExecuteSql(GetDbInfo(), sql);
        }

        /// <summary>
        /// 修改标签
        /// </summary>
        /// <param name="id">主键</param>
        /// <param name="cmstemplet">标签</param>
        public static void UpdateCmsTemplet(int id, string cmstemplet)
        {
            // Changes only the template text column.
            string sql = "update co_file set cmstemplet='" + StringHelper.SqlFilter(cmstemplet) + "' where id=" + id;
            DbHelper.ExecuteSql(GetDbInfo(), sql);
        }

        /// <summary>
        /// 修改自定义采集字段
        /// </summary>
        /// <param name="file">采集规则对象</param>
        public static void UpdateCoFileDbfields(CoFile file)
        {
            // Serializes the field list to text, then stores it; file.Dbfields must not be null,
            // since its GetType() is called.
            string sql = @"update co_file set 
                Dbfields='" + StringHelper.SqlFilter(Utils.SerialiazeText(file.Dbfields, file.Dbfields.GetType())) + @"'" + " where id=" + file.id.ToString();
            DbHelper.ExecuteSql(GetDbInfo(), sql);
            // Waits 100 ms and pumps messages after the write.
            DoEvents(100);

        }

        /// <summary>
        /// 修改发布后处理集合
        /// </summary>
        /// <param name="file">采集规则对象</param>
        public static void UpdateCoFilePostpros(CoFile file)
        {
            // Same pattern as UpdateCoFileDbfields, but for Postpros, which must also not be null.
            string sql = @"update co_file set 
                Postpros='" + StringHelper.SqlFilter(Utils.SerialiazeText(file.Postpros, file.Postpros.GetType())) + @"'" + " where id=" + file.id.ToString();
            // Writes the serialized Postpros text back to the rule's row.
            DbHelper.ExecuteSql(GetDbInfo(), sql);
            DoEvents(100);
        }

        /// <summary>
        /// 修改是否发布
        /// </summary>
        /// <param name="fileid">关联ID</param>
        /// <param name="filename">内容(网址)</param>
        /// <param name="posted">是否发布</param>
        public static void UpdatePostFlag(string fileid, string filename, bool posted)
        {
            // Stored as 1 or 0, the same values GetContentTable filters on.
            string p = posted ? "1" : "0";
            // Marks every field row of one page at once, since they share fileid and filename.
            string sql = "update co_content set posted=" + p + " where fileid=" + ToSqlId(fileid) + " and filename='" + StringHelper.SqlFilter(filename) + "'";
            DbHelper.ExecuteSql(GetDbInfo(), sql);
        }

        /// <summary>
        /// 修改采集过的内容本内容　
        /// </summary>
        /// <param name="fileid">关联ID</param>
        /// <param name="filename">内容(网址)</param>
        /// <param name="fieldname">字段名</param>
        /// <param name="content">内容</param>
        public static bool UpdateContent(string fileid, string filename, string fieldname, string content)
        {
            // Empty content returns false and leaves the stored value as it is.
            if (content != "")
            {
                // filename is bracketed here, and the target is the one field row of one page.
                string sql = "update co_content set content='" + StringHelper.SqlFilter(content) + "' where fileid=" + ToSqlId(fileid) + " and [filename]='" + StringHelper.SqlFilter(filename) + "' and fieldname='" + StringHelper.SqlFilter(fieldname) + "'";
                // True only when at least one row was changed.
                return DbHelper.ExecuteSql(GetDbInfo(), sql) > 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除采集页面的相关数据
        /// </summary>
        /// <param name="fileid">关联ID</param>
        /// <param name="filename">采集页面</param>
        public static void DeleteContent(string fileid, string filename)
        {
            // Deletes all field rows of one page; the co_src history is kept.
            string sql = "delete from co_content where fileid=" + ToSqlId(fileid) + " and filename='" + StringHelper.SqlFilter(filename) + "'";
            DbHelper.ExecuteSql(GetDbInfo(), sql);
        }

        /// <summary>
        /// 增加采集历史记录对象
        /// </summary>
        /// <param name="fileid">关联ID</param>
        /// <param name="filename">采集页面</param>
        /// <param name="httpUrl">网址</param>
        public static void AddCoFileSrc(string fileid, string filename, string httpUrl)
        {
            // Records a fetched address in co_src; ExistsCollectUrl later checks this table.
            string sql = "insert into co_src(fileid,filename,filesrc) values (" + ToSqlId(fileid) + ",'" + StringHelper.SqlFilter(filename) + "','" + StringHelper.SqlFilter(httpUrl) + "')";
            DbHelper.ExecuteSql(GetDbInfo(), sql);
        }

        /// <summary>
        /// 将关联ID转换为数字后再拼接到SQL中
        /// </summary>
        /// <param name="fileid">关联ID</param>
        /// <returns>数字形式的关联ID</returns>
        private static string ToSqlId(string fileid)
        {
            // fileid arrives as text from callers, so it is parsed before being placed in SQL.
            int id;
            // Surrounding whitespace is accepted, and unparsable input leaves id at 0. Examples: "
            // 12 " gives "12", and "12a" gives "0".
            int.TryParse(fileid, out id);
            return id.ToString();
        }

        /// <summary>
        /// 通过配置文件读取配置
        /// </summary>
        /// <returns>配置对象</returns>
        public static CoConfig GetConfig()
        {
            // The new instance only supplies the type; it is replaced by the result of
            // Utils.Deserialize.
            CoConfig config = new CoConfig();
            // Reads from ConfigPath.
            config = (CoConfig)Utils.Deserialize(ConfigPath, config.GetType());
            return config;
        }

        /// <summary>
        /// 保存配置到文件
        /// </summary>
        public static void SetConfig(CoConfig config)
        {
            // Writes the whole config object to ConfigPath.
            Utils.Serialiaze(ConfigPath, config, config.GetType());
        }

        #endregion

        #region 播放声音

        /// <summary>
        /// The WAV file is loaded once and then played from memory on each call.
        /// </summary>
        private static byte[] soundBytes = null;
        /// <summary>
        /// Start of the one-second throttle window; it is set when the class loads, but the first
        /// play ignores it.
        /// </summary>
        static DateTime lastPlayTime = DateTime.Now;
        /// <summary>
        /// 判断是否启动声音
        /// </summary>
        private static bool isFirstLoaded = false;
        /// <summary>
        /// 发出声音
        /// </summary>
        public static void PlaySound()
        {
            try
            {
                if (soundBytes == null)
                {
                    // Opened once; later calls reuse soundBytes.
                    FileStream fs = new FileStream(CollectForlder + "\\sound.wav", FileMode.Open);
                    soundBytes = new byte[fs.Length];
                    fs.Read(soundBytes, 0, soundBytes.Length);
                    fs.Close();
                    // Pinning keeps the buffer at a fixed address while the asynchronous memory
                    // playback reads from it.
                    GCHandle.Alloc(soundBytes, GCHandleType.Pinned);
                }
                DateTime currentTime = DateTime.Now;
                TimeSpan currentSpan = new TimeSpan(currentTime.Ticks);
                TimeSpan lastSpan = new TimeSpan(lastPlayTime.Ticks);
                // Duration() makes the gap positive even if the system clock moved backwards.
                TimeSpan elapsed = currentSpan.Subtract(lastSpan).Duration();
                // The first call always plays. After that, plays need more than one second between
                // them: calls at 0 s, 0.5 s and 1.2 s play, skip, then play.
                if (!isFirstLoaded)
                {
                    lastPlayTime = currentTime;
                    // Flags combine to 0x0005: play from the byte buffer and return without
                    // waiting.
                    sndPlaySoundA(soundBytes, SND_MEMORY | SND_ASYNC);
                    isFirstLoaded = true;
                }
                else if (elapsed.TotalSeconds > 1)
                {
                    lastPlayTime = currentTime;
                    sndPlaySoundA(soundBytes, SND_MEMORY | SND_ASYNC);
                }
            }
            catch (Exception ex)
            {
                // Errors such as a missing sound.wav are shown to the user rather than thrown.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Playback returns at once instead of blocking the caller.
        /// </summary>
        private const int SND_ASYNC = 0x0001; //异步播放
        /// <summary>
        /// Tells the call that the first argument holds WAV data, not a file name.
        /// </summary>
        private const int SND_MEMORY = 0x0004;//ByteData播放
        /// <summary>
        /// The ANSI entry point of the Windows multimedia API, called with the in-memory WAV bytes.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "sndPlaySoundA")]
        private static extern int sndPlaySoundA(byte[] lpszSoundName, int uFlags);

        #endregion

        #region  定时返回

        /// <summary>
        /// 定时返回
        /// </summary>
        /// <param name="mTimeOut">等待时间（毫秒）</param>
        public static void DoEvents(int mTimeOut)
        {
            // Blocks the calling thread for the given time; at 100 ms per call, repeated calls add
            // up on the UI thread.
            System.Threading.Thread.Sleep(mTimeOut);
            // Processes pending window messages after the pause, so the form can repaint during
            // long operations.
            Application.DoEvents();
        }

        #endregion


    }
}
