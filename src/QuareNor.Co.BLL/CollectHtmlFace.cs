/*
 * Declares three contracts that collection components implement: one that writes collected field
 * data to a system or a given database, one that collects pages from a request and response
 * string, and one that collects by posting forms. All three share a CoFile model, a RichTextBox
 * for output, a parent Form and an auto-collect flag, and each has its own Dispose.
 */
using System.Windows.Forms;

using QuareNor.Common;
using QuareNor.Co.Model;
using QuareNor.Co.BLL;
using QuareNor.Database;
namespace QuareNor.Co.BLL
{
    #region 数据内容整理接口
    public interface CollectData
    {
        Model.CoFile Cofile { get; set; }
        RichTextBox RichBox { get; set; }
        bool IsToSystemDataBase { get; set; }
        bool IsCover { get; set; }//是否覆盖
        bool IsDoAuto { get; set; }//是否自动采集
        Form ParentFrm { get; set; }
        //采集主程序采集的文件数                
        int FileCount { get; set; }
        void Dispose();
        void FieldToDataBase();
        void ToSystemDataBase();
        /// <summary>
        /// Takes the database path and the SQL text to run against it as separate arguments.
        /// </summary>
        void ToCurrentDataBase(string dbPath, string sql);

    }
    #endregion
    #region 页面采集的接口
    public interface CollectHtml
    {
        Model.CoFile Cofile { get; set; }
        bool IsLocal { get; set; }
        string RequestStr { get; set; }
        string ResponseStr { get; set; }
        RichTextBox RichBox { get; set; }
        bool IsCollected { get; set; }//是否采集过
        string[] TraitsArr { get; set; }
        bool IsDoAuto { get; set; }//是否自动采集
        Form ParentFrm { get; set; }
        void Dispose();
         
        int FileCount { get; set; }
        /// <summary>
        /// Only readable here, while FileCount can also be set by the caller.
        /// </summary>
        int FileInnerCount { get; }
        void DataCollect();
    }
    #endregion
    #region  提交表单类型的采集接口
    public interface CollectPost
    {
        Model.CoFile Cofile { get; set; }
        bool IsLocal { get; set; }
        string RequestStr { get; set; }
        string ResponseStr { get; set; }
        RichTextBox RichBox { get; set; }
        bool IsPosted { get; set; }
        int PostCount { get; set; }//要post几次,一般是一次，也有需要2次的
        /// <summary>
        /// Read-only, while PostCount is set from outside.
        /// </summary>
        int PostedFilesCount { get; }//已经post过的文件数
        bool IsDoAuto { get; set; }//是否自动采集
        Form ParentFrm { get; set; }
        
        void Dispose();
        void DataPost();

    }
    #endregion

}
