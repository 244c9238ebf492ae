using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Reflection;

namespace QuareNor.Database
{
    public class DbProviders
    {
        private static readonly Dictionary<string, DbProviderFactory> factories = new Dictionary<string, DbProviderFactory>();

        /// <summary>
        /// 获取数据库工厂（每个提供程序只查找一次）
        /// </summary>
        public static DbProviderFactory GetFactory(string providerName)
        {
            // The lock makes the check and the insert atomic, so concurrent callers resolve a
            // provider only once. A lookup that throws caches nothing and is retried on the next
            // call.
            lock (factories)
            {
                if (!factories.ContainsKey(providerName))
                {
                    factories[providerName] = FindFactory(providerName);
                }
                return factories[providerName];
            }
        }

        /// <summary>
        /// 查找数据库工厂：配置文件appSettings中以提供程序名为键的类型优先，否则为系统注册的提供程序
        /// </summary>
        private static DbProviderFactory FindFactory(string providerName)
        {
            string typeName = ConfigurationManager.AppSettings[providerName];
            if (!string.IsNullOrEmpty(typeName))
            {
                // With throwOnError true, an unknown type name throws instead of returning null.
                Type type = Type.GetType(typeName, true);
                FieldInfo instance = type.GetField("Instance", BindingFlags.Public | BindingFlags.Static);
                // Uses a public static Instance field when the type has one. Otherwise the type
                // needs a public parameterless constructor.
                return (DbProviderFactory)(instance != null ? instance.GetValue(null) : Activator.CreateInstance(type));
            }
            return DbProviderFactories.GetFactory(providerName);
        }
    }
}
