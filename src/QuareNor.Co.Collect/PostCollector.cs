using System;
using System.Data;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;

using QuareNor.Co.Model;

namespace QuareNor.Co.BLL
{
    /// <summary>
    /// 以提交表单的方式上载采集的数据
    /// </summary>
    public class PostCollector : CollectPost
    {
        #region 变量属性

        public CoFile Cofile { get; set; }
        public bool IsLocal { get; set; }
        public string RequestStr { get; set; }
        public string ResponseStr { get; set; }
        public RichTextBox RichBox { get; set; }
        public bool IsPosted { get; set; }
        public bool IsDoAuto { get; set; }
        public Form ParentFrm { get; set; }

        /// <summary>
        /// 每次上载的条数（小于或等于0表示全部）
        /// </summary>
        public int PostCount { get; set; }

        private int postedFilesCount = 0;
        /// <summary>
        /// 本次已上载的条数
        /// </summary>
        public int PostedFilesCount
        {
            get { return postedFilesCount; }
        }

        private CookieContainer cookies = null;

        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            cookies = null;
        }

        #region 上载

        /// <summary>
        /// 开始上载
        /// </summary>
        public void DataPost()
        {
            // This flag means the run is finished. It is false while running and set true in the
            // finally block whatever the outcome.
            IsPosted = false;
            postedFilesCount = 0;
            try
            {
                if (Cofile.Dbfields == null)
                {
                    Cofile.Dbfields = Common.GetCoFieldsCollection(Cofile.id);
                }
                if (Cofile.Postpros == null)
                {
                    Cofile.Postpros = Common.GetNameAndValueCollection(Cofile.id);
                }
                Encoding reEncoding = GetEncoding(Cofile.reencode);
                Encoding rsEncoding = GetEncoding(Cofile.rsencode);
                cookies = new CookieContainer();

                DataTable table = Common.GetContentTable(Cofile, 0);
                int count = table.Rows.Count;
                // A PostCount of 0 or less posts every row. With 50 rows and a PostCount of 20,
                // only the first 20 are posted.
                if (PostCount > 0 && PostCount < count)
                {
                    count = PostCount;
                }
                for (int i = 0; i < count; i++)
                {
                    DataRow row = table.Rows[i];
                    string filename = row["filename"].ToString();
                    string body = "";
                    try
                    {
                        body = GetPostBody(table, row, reEncoding);
                        RequestStr = body;
                        ResponseStr = "";

                        using (CollectWebClient client = new CollectWebClient())
                        {
                            // Each row gets a new client, but they all share one cookie container,
                            // so session cookies carry over between posts.
                            client.Headers["Content-Type"] = "application/x-www-form-urlencoded";
                            client.Timeout = Cofile.overtime;
                            client.Cookies = cookies;
                            // AddParam has already percent-encoded the body, so ASCII bytes are
                            // enough.
                            byte[] data = client.UploadData(Cofile.purl, "POST", Encoding.ASCII.GetBytes(body));
                            ResponseStr = rsEncoding.GetString(data);
                        }

                        // Success means the response contains rpestr. A null or empty rpestr makes
                        // every completed request count as success.
                        if (ResponseStr.Contains(Cofile.rpestr ?? ""))
                        {
                            // Only successful rows get the posted flag.
                            Common.UpdatePostFlag(row["fileid"].ToString(), filename, true);
                            postedFilesCount++;
                            CollectMessages.Show(RichBox, "已上载：" + filename);
                        }
                        else
                        {
                            CollectMessages.Error(RichBox, "上载失败：" + filename + "\n" + body + "\n" + ResponseStr);
                        }
                    }
                    catch (Exception ex)
                    {
                        CollectMessages.Error(RichBox, "上载出错：" + filename + "\n" + body + "\n" + ex.Message);
                    }
                    Application.DoEvents();
                }
                CollectMessages.Show(RichBox, "上载完成，共上载" + postedFilesCount + "条数据！");
            }
            catch (Exception ex)
            {
                CollectMessages.Error(RichBox, "上载出错：" + ex.Message);
            }
            finally
            {
                IsPosted = true;
            }
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 生成一条数据的表单内容
        /// </summary>
        /// <param name="table">数据表</param>
        /// <param name="row">数据行</param>
        /// <param name="encoding">提交编码</param>
        /// <returns>表单内容（name=value&amp;...）</returns>
        private string GetPostBody(DataTable table, DataRow row, Encoding encoding)
        {
            StringBuilder sb = new StringBuilder();
            foreach (NameAndValue nv in Cofile.Postpros)
            {
                if (nv == null)
                {
                    continue;
                }
                string value = nv.Value ?? "";
                // The template is used only when the value is exactly {cmstemplet}, and its
                // $column$ tokens are still replaced below.
                if (value == "{cmstemplet}")
                {
                    value = Common.GetCmsTemplet(Cofile.id);
                }
                AddParam(sb, nv.Name, ReplaceColumns(value, table, row), encoding);
            }

            //附加字段
            if (!string.IsNullOrEmpty(Cofile.postatt))
            {
                // postatt is split on '&' and then at the first '='. "a=1&b&c=x=y" gives a=1, b
                // with an empty value, and c=x=y. Write the values unencoded, because AddParam
                // encodes them.
                foreach (string item in Cofile.postatt.Split('&'))
                {
                    if (item == "")
                    {
                        continue;
                    }
                    int pos = item.IndexOf('=');
                    string name = (pos < 0) ? item : item.Substring(0, pos);
                    string value = (pos < 0) ? "" : item.Substring(pos + 1);
                    AddParam(sb, name, ReplaceColumns(value, table, row), encoding);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 添加一个编码后的表单元素
        /// </summary>
        private void AddParam(StringBuilder sb, string name, string value, Encoding encoding)
        {
            // Adds an '&' before every field except the first.
            if (sb.Length > 0)
            {
                sb.Append("&");
            }
            sb.Append(HttpUtility.UrlEncode(name ?? "", encoding));
            sb.Append("=");
            sb.Append(HttpUtility.UrlEncode(value, encoding));
        }

        /// <summary>
        /// 将$字段名$替换为数据行的值
        /// </summary>
        private string ReplaceColumns(string value, DataTable table, DataRow row)
        {
            foreach (DataColumn column in table.Columns)
            {
                // Tokens with no matching column stay as typed; a DBNull value becomes an empty
                // string.
                value = value.Replace("$" + column.ColumnName + "$", row[column].ToString());
            }
            return value;
        }

        /// <summary>
        /// 获取编码，为空时为gb2312
        /// </summary>
        private static Encoding GetEncoding(string name)
        {
            // A blank name means gb2312. An unknown name throws before any row is posted.
            return Encoding.GetEncoding(string.IsNullOrEmpty(name) || name.Trim() == "" ? "gb2312" : name.Trim());
        }
        #endregion
    }
}
