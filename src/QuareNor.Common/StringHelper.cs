namespace QuareNor.Common
{
    public class StringHelper
    {
        /// <summary>
        /// 过滤SQL字符串中的单引号
        /// </summary>
        public static string SqlFilter(string str)
        {
            // Doubles single quotes. Null becomes "" instead of throwing.
            return str == null ? "" : str.Replace("'", "''");
        }
    }
}
