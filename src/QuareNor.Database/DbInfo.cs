using System.Data.Common;

namespace QuareNor.Database.Common
{
    /// <summary>
    /// 数据库连接信息
    /// </summary>
    public class DbInfo
    {
        public string ProviderName;
        public string ConnectionString;
        private DbProviderFactory factory = null;

        public DbInfo(string providerName, string connectionString)
        {
            ProviderName = providerName;
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The factory is resolved on first use and cached for this instance.
        /// </summary>
        public DbProviderFactory Factory
        {
            get
            {
                if (factory == null)
                {
                    factory = DbProviders.GetFactory(ProviderName);
                }
                return factory;
            }
        }

        public DbConnection CreateConnection()
        {
            DbConnection conn = Factory.CreateConnection();
            // Each call returns a new, unopened connection that the caller owns and disposes.
            conn.ConnectionString = ConnectionString;
            return conn;
        }
    }
}
