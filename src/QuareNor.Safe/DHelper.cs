using System;
using System.Reflection;

namespace QuareNor.Safe
{
    public class DHelper
    {
        /// <summary>
        /// The first loaded assembly is cached. Later Create calls ignore their bytes and reuse it.
        /// </summary>
        private Assembly assembly = null;

        /// <summary>
        /// 解密组件
        /// </summary>
        public static byte[] GetDeBytes(string mstr, string key)
        {
            // Expects the Base64 text produced by GetEnBytes.
            return Encrypter.Transform(Convert.FromBase64String(mstr), key, false);
        }

        /// <summary>
        /// 加密组件
        /// </summary>
        public static string GetEnBytes(byte[] bytes, string key)
        {
            return Convert.ToBase64String(Encrypter.Transform(bytes, key, true));
        }

        /// <summary>
        /// 从解密后的组件创建类型实例
        /// </summary>
        public T Create<T>(byte[] bytes, string key, string typeName)
        {
            if (assembly == null)
            {
                assembly = Assembly.Load(bytes);
            }
            return (T)assembly.CreateInstance(typeName);
        }
    }
}
