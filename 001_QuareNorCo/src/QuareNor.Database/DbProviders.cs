using System;
using System.Configuration;
using System.Data.Common;
using System.Reflection;

namespace QuareNor.Database
{
    public class DbProviders
    {
        /// <summary>
        /// 获取数据库工厂：配置文件appSettings中以提供程序名为键的类型优先，否则为系统注册的提供程序
        /// </summary>
        public static DbProviderFactory GetFactory(string providerName)
        {
            string typeName = ConfigurationManager.AppSettings[providerName];
            if (!string.IsNullOrEmpty(typeName))
            {
                Type type = Type.GetType(typeName, true);
                FieldInfo instance = type.GetField("Instance", BindingFlags.Public | BindingFlags.Static);
                return (DbProviderFactory)(instance != null ? instance.GetValue(null) : Activator.CreateInstance(type));
            }
            return DbProviderFactories.GetFactory(providerName);
        }
    }
}
