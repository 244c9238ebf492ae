namespace QuareNor.Safe
{
    /// <summary>
    /// 加密的组件包：dstr密钥，tstr类型名，mstr组件
    /// </summary>
    public class DString
    {
        /// <summary>
        /// dstr and tstr are DESEncrypt output. mstr is the Base64 component encrypted with the key
        /// held in dstr.
        /// </summary>
        public string dstr = "";
        public string tstr = "";
        public string mstr = "";
    }
}
