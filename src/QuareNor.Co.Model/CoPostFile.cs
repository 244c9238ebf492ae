/*
 * Holds three strings, each starting empty rather than null.
 */
namespace QuareNor.Co.Model
{
    /// <summary>
    /// 这个类用于主应用程序和UpPost组件交换数据。
    /// </summary>
    public class CoPostFile
    {
        public string sendstring = "";
        public string fileid = "";
        public string filename = "";
    }
}
