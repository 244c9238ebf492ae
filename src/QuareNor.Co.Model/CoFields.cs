namespace QuareNor.Co.Model
{
    /// <summary>
    /// 数据表记录字段，主要是修改使用
    /// </summary>
    public class CoFields
    {
        /// <summary>
        /// 字段属于哪个记录
        /// </summary>
        public string fileid="";
        
        /// <summary>
        /// 起始和结束符，只在修改过有效
        /// </summary>
        public string startstr="";
        /// <summary>
        /// Like startstr, this only takes effect when the field has been modified.
        /// </summary>
        public string endstr="";

        /// <summary>
        /// 数据库字段名称
        /// </summary>
        public string fieldname = "";
        
        /// <summary>
        /// 字段中需要替换的旧字符串
        /// </summary>
        public string oldstr = "";
        
        /// <summary>
        /// 字段中替换的新字符串
        /// </summary>
        public string newstr = "";
        
        /// <summary>
        /// 是否去除html
        /// </summary>
        public bool isremovehtml = false;
        
        /// <summary>
        /// 是否去除链接
        /// </summary>
        public bool isremovelink = false;

        /// <summary>
        /// List controls holding CoFields show the field name.
        /// </summary>
        public override string ToString()
        {
            return fieldname;
        }
    }
}
