using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using QuareNor.Common;
using QuareNor.Co.Model;

namespace QuareNor.Co.BLL
{
    /// <summary>
    /// 页面采集
    /// </summary>
    public class HtmlCollector : CollectHtml
    {
        #region 变量属性

        public CoFile Cofile { get; set; }
        public bool IsLocal { get; set; }
        public string RequestStr { get; set; }
        public string ResponseStr { get; set; }
        public RichTextBox RichBox { get; set; }
        public bool IsCollected { get; set; }
        public string[] TraitsArr { get; set; }
        public bool IsDoAuto { get; set; }
        public Form ParentFrm { get; set; }

        /// <summary>
        /// 采集的单页面数
        /// </summary>
        public int FileCount { get; set; }

        private int fileInnerCount = 0;
        /// <summary>
        /// 采集的内页数
        /// </summary>
        public int FileInnerCount
        {
            get { return fileInnerCount; }
        }

        private CollectWebClient client = null;
        private Encoding encoding = null;
        private int fileIndex = 0;

        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            if (client != null)
            {
                client.Dispose();
                client = null;
            }
            encoding = null;
        }

        #region 采集

        /// <summary>
        /// 开始采集
        /// </summary>
        public void DataCollect()
        {
            IsCollected = false;
            FileCount = 0;
            fileInnerCount = 0;
            try
            {
                // A blank encoding defaults to gb2312. An unknown name throws, and the outer catch
                // ends the run.
                encoding = Encoding.GetEncoding(Cofile.corsencode == null || Cofile.corsencode.Trim() == "" ? "gb2312" : Cofile.corsencode.Trim());
                client = new CollectWebClient();
                // An overtime of 0 or less means no timeout.
                client.Timeout = Cofile.overtime > 0 ? Cofile.overtime : System.Threading.Timeout.Infinite;

                // Pasted text takes precedence: nothing is downloaded, and url is only recorded as
                // the source.
                if (!string.IsNullOrEmpty(Cofile.text))
                {
                    //从粘贴板中采集，不下载
                    RequestStr = Cofile.url;
                    ResponseStr = Cofile.text;
                    CollectMessages.Show(RichBox, "正在采集…剪切板数据");
                    SaveFile(Cofile.url, Cofile.text);
                    FileCount++;
                }
                else
                {
                    foreach (string url in GetPageUrls())
                    {
                        try
                        {
                            CollectPage(url);
                        }
                        catch (Exception ex)
                        {
                            CollectMessages.Error(RichBox, "采集出错：" + url + "\n" + ex.Message);
                        }
                        Application.DoEvents();
                    }
                }
                CollectMessages.Show(RichBox, "采集完成，共采集" + FileCount + "个单页面，" + fileInnerCount + "个内页！");
            }
            catch (Exception ex)
            {
                CollectMessages.Error(RichBox, "采集出错：" + Cofile.url + "\n" + ex.Message);
            }
            finally
            {
                // The client is disposed whatever the outcome. Download cannot be used again until
                // the next DataCollect.
                if (client != null)
                {
                    client.Dispose();
                    client = null;
                }
                IsCollected = true;
            }
        }

        /// <summary>
        /// 采集一个页面（单页面或列表页）
        /// </summary>
        /// <param name="url">网址</param>
        private void CollectPage(string url)
        {
            // A page counts as a list page when either marker is not empty; a null marker also
            // counts. List pages are not saved, only the pages they link to.
            bool isList = Cofile.startstr != "" || Cofile.endstr != "";
            if (!isList)
            {
                if (CollectNew(url))
                {
                    FileCount++;
                }
                return;
            }

            CollectMessages.Show(RichBox, "正在采集…" + url);
            // A failed list download goes to the per-URL catch in DataCollect. Failures on single
            // links are caught below, so the remaining links still run.
            List<string> links = Common.GetRegLink(Download(url), Cofile.startstr + "{value}" + Cofile.endstr, true);
            foreach (string link in links)
            {
                if (link.Trim() == "")
                {
                    continue;
                }
                // Relative links are resolved against the list page address.
                string absUrl = Common.GetMapSrc(link, url);
                try
                {
                    if (CollectNew(absUrl))
                    {
                        fileInnerCount++;
                    }
                }
                catch (Exception ex)
                {
                    CollectMessages.Error(RichBox, "采集出错：" + absUrl + "\n" + ex.Message);
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 下载并保存未采集过的页面
        /// </summary>
        /// <param name="url">网址</param>
        /// <returns>是否采集了该页面</returns>
        private bool CollectNew(string url)
        {
            // Addresses already collected are skipped, so a rerun fetches only new pages.
            if (Common.ExistsCollectUrl(url))
            {
                CollectMessages.Show(RichBox, "已采集过，跳过：" + url);
                return false;
            }
            CollectMessages.Show(RichBox, "正在采集…" + url);
            SaveFile(url, Download(url));
            return true;
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 根据通配符获取要采集的页面地址
        /// </summary>
        /// <returns>页面地址集合</returns>
        private List<string> GetPageUrls()
        {
            List<string> urls = new List<string>();
            string url = Cofile.url.Trim();
            // Only the first '*' is expanded.
            int pos = url.IndexOf('*');
            if (pos < 0)
            {
                urls.Add(url);
                return urls;
            }

            int start, end;
            if (!int.TryParse(Cofile.startcode, out start) || !int.TryParse(Cofile.endcode, out end))
            {
                string msg = "网址中有通配符“*”，但未设置开始和结束数字，没有可采集的页面！";
                CollectMessages.Show(RichBox, msg);
                Common.LogWriteln(url + "\n" + msg, true);
                return urls;
            }

            //去掉通配符两边的标识字符
            string left = url.Substring(0, pos);
            string right = url.Substring(pos + 1);
            bool leftDone = false, rightDone = false;
            // Trait strings strip markers around '*', at most once per side, by the first trait
            // that matches. For "page(*).htm" with traits "(" and ")", the parts become "page" and
            // ".htm".
            if (TraitsArr != null)
            {
                foreach (string item in TraitsArr)
                {
                    string trait = (item == null) ? "" : item.Trim();
                    if (trait == "")
                    {
                        continue;
                    }
                    if (!leftDone && left.EndsWith(trait))
                    {
                        left = left.Substring(0, left.Length - trait.Length);
                        leftDone = true;
                    }
                    if (!rightDone && right.StartsWith(trait))
                    {
                        right = right.Substring(trait.Length);
                        rightDone = true;
                    }
                }
            }

            // Numbers are inserted without padding. Start 1 and end 3 give page1, page2 and page3;
            // a start greater than the end gives no pages.
            for (int i = start; i <= end; i++)
            {
                urls.Add(left + i.ToString() + right);
            }
            if (urls.Count == 0)
            {
                CollectMessages.Show(RichBox, "开始数字大于结束数字，没有可采集的页面！");
            }
            return urls;
        }

        /// <summary>
        /// 下载页面
        /// </summary>
        /// <param name="url">网址</param>
        /// <returns>页面内容</returns>
        private string Download(string url)
        {
            RequestStr = url;
            // The bytes are decoded with the configured encoding, not with any charset the server
            // reports.
            byte[] data = client.DownloadData(url);
            ResponseStr = encoding.GetString(data);
            return ResponseStr;
        }

        /// <summary>
        /// 保存采集的页面并记录
        /// </summary>
        /// <param name="url">网址</param>
        /// <param name="html">页面内容</param>
        private void SaveFile(string url, string html)
        {
            string folder = Common.DataPath + "\\" + Common.TempName + "\\" + Cofile.rndcode + "\\";
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string filename;
            // fileIndex only grows during the instance's life. Looping until the name is free
            // keeps saves made within the same date-time code from overwriting each other.
            do
            {
                fileIndex++;
                filename = Utils.GetDateTimeCode() + fileIndex.ToString() + ".htm";
            }
            while (File.Exists(folder + filename));

            File.WriteAllText(folder + filename, html, Encoding.UTF8);
            // Recorded after the write, so every co_src row points to a file that exists.
            Common.AddCoFileSrc(Cofile.id.ToString(), filename, url);
        }
        #endregion
    }
}
