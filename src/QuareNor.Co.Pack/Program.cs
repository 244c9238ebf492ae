using System;
using System.IO;
using QuareNor.Common;
using QuareNor.Safe;

namespace QuareNor.Co.Pack
{
    /// <summary>
    /// 打包组件：Pack 组件路径 输出路径 "类型1|类型2|类型3|类型4"
    /// </summary>
    class Program
    {
        /// <summary>
        /// Needs three arguments: component path, output path and type list. Fewer throws
        /// IndexOutOfRangeException.
        /// </summary>
        static void Main(string[] args)
        {
            // Each run uses a fresh 8-character key. The key is stored encrypted in dstr, so the
            // package carries it.
            string key = Guid.NewGuid().ToString("N").Substring(0, 8);
            DString str = new DString();
            str.dstr = Encrypter.DESEncrypt(key);
            str.tstr = Encrypter.DESEncrypt(args[2]);
            str.mstr = DHelper.GetEnBytes(File.ReadAllBytes(args[0]), key);
            Utils.Serialiaze(args[1], str, str.GetType());
        }
    }
}
