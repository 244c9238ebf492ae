using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using QuareNor.Common;
using QuareNor.Co.Model;
using QuareNor.Database.Common.Complex;

namespace QuareNor.Co.BLL
{
    /// <summary>
    /// 采集数据整理入库
    /// </summary>
    public class DataCollector : CollectData
    {
        #region 变量属性

        public CoFile Cofile { get; set; }
        public RichTextBox RichBox { get; set; }
        public bool IsToSystemDataBase { get; set; }
        public bool IsCover { get; set; }
        public bool IsDoAuto { get; set; }
        public Form ParentFrm { get; set; }

        /// <summary>
        /// 入库的文件数
        /// </summary>
        public int FileCount { get; set; }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            Cofile = null;
        }

        #region 保存字段

        /// <summary>
        /// 保存自定义字段
        /// </summary>
        public void FieldToDataBase()
        {
            try
            {
                Common.UpdateCoFileDbfields(Cofile);
                CollectMessages.Show(RichBox, "字段已保存！");
            }
            catch (Exception ex)
            {
                CollectMessages.Error(RichBox, "保存字段出错：" + ex.Message);
            }
        }
        #endregion

        #region 入系统库

        /// <summary>
        /// 按字段整理采集的页面，存入系统数据库
        /// </summary>
        public void ToSystemDataBase()
        {
            // This flag means the run is finished. It is false while running and set true in the
            // finally block whatever the outcome, so anything polling it is always released.
            IsToSystemDataBase = false;
            FileCount = 0;
            try
            {
                // Fields are loaded once and cached on the CoFile. An empty set stops the run
                // before any page is read.
                if (Cofile.Dbfields == null)
                {
                    Cofile.Dbfields = Common.GetCoFieldsCollection(Cofile.id);
                }
                if (Cofile.Dbfields == null || Cofile.Dbfields.Count == 0)
                {
                    CollectMessages.Show(RichBox, "请先添加并保存字段！");
                    return;
                }

                // Same folder that HtmlCollector.SaveFile writes to; the filename column of co_src
                // names a file inside it.
                string folder = Common.DataPath + "\\" + Common.TempName + "\\" + Cofile.rndcode + "\\";
                DataTable table = DbHelper.TabQuery(Common.GetDbInfo(), "select fileid,filename,filesrc from co_src where fileid=" + Cofile.id);
                foreach (DataRow row in table.Rows)
                {
                    string url = row["filesrc"].ToString();
                    try
                    {
                        bool exists = Common.ExistsDbFile(Cofile.id, url);
                        if (exists && !IsCover)
                        {
                            CollectMessages.Show(RichBox, "已存在：" + url);
                            continue;
                        }
                        // The page is read before the old rows are deleted, so a missing file
                        // leaves the earlier data in place.
                        string page = File.ReadAllText(folder + row["filename"].ToString(), Encoding.UTF8);
                        if (exists)
                        {
                            //覆盖时先删除原有数据
                            Common.DeleteContent(Cofile.id.ToString(), url);
                        }
                        // One timestamp for the whole page, so every field row of that page shares
                        // the same addtime.
                        string addtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // Writes one co_content row per field. If an insert fails part way, the
                        // rows already inserted stay and the page is not counted.
                        foreach (CoFields field in Cofile.Dbfields)
                        {
                            string value = GetFieldValue(page, field);
                            string sql = "insert into co_content(fileid,filename,fieldname,content,addtime,posted) values("
                                + Cofile.id + ",'" + StringHelper.SqlFilter(url) + "','" + StringHelper.SqlFilter(field.fieldname) + "','"
                                + StringHelper.SqlFilter(value) + "','" + addtime + "',0)";
                            DbHelper.ExecuteSql(Common.GetDbInfo(), sql);
                        }
                        FileCount++;
                        CollectMessages.Show(RichBox, "已入库：" + url);
                    }
                    catch (Exception ex)
                    {
                        CollectMessages.Error(RichBox, "入库出错：" + url + "\n" + ex.Message);
                    }
                    // Lets the form repaint the messages between pages; other UI events can also
                    // run here.
                    Application.DoEvents();
                }
                CollectMessages.Show(RichBox, "入库完成，共入库" + FileCount + "个文件！");
            }
            catch (Exception ex)
            {
                CollectMessages.Error(RichBox, "入库出错：" + ex.Message);
            }
            finally
            {
                IsToSystemDataBase = true;
            }
        }
        #endregion

        #region 入当前库

        /// <summary>
        /// 将整理好的数据按SQL语句存入指定的数据库
        /// </summary>
        /// <param name="dbPath">数据库路径</param>
        /// <param name="sql">SQL语句，{字段名}替换为字段值</param>
        public void ToCurrentDataBase(string dbPath, string sql)
        {
            IsToSystemDataBase = false;
            FileCount = 0;
            try
            {
                // The path and SQL are stored on the CoFile before anything is inserted, so they
                // are kept even if the run fails.
                Cofile.mdbpath = dbPath;
                Cofile.mdbsql = sql;
                Common.UpdateCoFile(Cofile);
                if (Cofile.Dbfields == null)
                {
                    Cofile.Dbfields = Common.GetCoFieldsCollection(Cofile.id);
                }

                DataTable table = Common.GetContentTable(Cofile, 2);
                foreach (DataRow row in table.Rows)
                {
                    string sqlText = sql;
                    // There is no per-row catch, so the first failing row stops the loop and rows
                    // before it stay inserted.
                    foreach (DataColumn column in table.Columns)
                    {
                        object obj = row[column];
                        string value = (obj is DateTime) ? ((DateTime)obj).ToString("yyyy-MM-dd HH:mm:ss") : obj.ToString();
                        // Each {column} placeholder becomes the filtered value in single quotes,
                        // so the template must not quote placeholders itself. Placeholders with no
                        // matching column are left unchanged.
                        sqlText = sqlText.Replace("{" + column.ColumnName + "}", "'" + StringHelper.SqlFilter(value) + "'");
                    }
                    DbHelper.ExecuteSql(Common.GetDbInfo(dbPath), sqlText);
                    FileCount++;
                    Application.DoEvents();
                }
                CollectMessages.Show(RichBox, "入库完成，共入库" + FileCount + "个文件！");
            }
            catch (Exception ex)
            {
                CollectMessages.Error(RichBox, "入库出错：" + dbPath + "\n" + ex.Message);
            }
            finally
            {
                IsToSystemDataBase = true;
            }
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 按字段规则取得字段值
        /// </summary>
        /// <param name="page">页面内容</param>
        /// <param name="field">字段</param>
        /// <returns>字段值</returns>
        private string GetFieldValue(string page, CoFields field)
        {
            // Only the first match is used; no match yields an empty value.
            List<string> list = Common.GetRegContent(page, field.startstr + "{value}" + field.endstr, false);
            string value = (list != null && list.Count > 0) ? list[0] : "";

            if (!string.IsNullOrEmpty(field.oldstr))
            {
                // oldstr and newstr are parallel comma lists applied in order. With oldstr "a,b"
                // and newstr "x", a becomes x and b is removed. Empty entries in oldstr are
                // skipped.
                string[] oldArr = field.oldstr.Split(',');
                string[] newArr = (field.newstr ?? "").Split(',');
                for (int i = 0; i < oldArr.Length; i++)
                {
                    if (oldArr[i] != "")
                    {
                        value = value.Replace(oldArr[i], i < newArr.Length ? newArr[i] : "");
                    }
                }
            }
            // The cleanup runs after the replacements, so replacement patterns see the raw markup.
            if (field.isremovehtml)
            {
                value = Common.RemoveHtml(value);
            }
            if (field.isremovelink)
            {
                value = Common.RemoveLink(value);
            }
            return value;
        }
        #endregion
    }
}
