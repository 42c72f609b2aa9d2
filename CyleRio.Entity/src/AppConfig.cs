using System.Configuration;

namespace CyleRio.Entity
{
    /// <summary>
    /// 数据表配置
    /// </summary>
    public static class AppConfig
    {
        public const string ProductTable = "Product";
        public const string ProductClassTable = "ProductClass";

        /// <summary>
        /// The table prefix setting (empty by default) followed by the table name.
        /// </summary>
        public static string GetRealTableName(string tableName)
        {
            return (ConfigurationManager.AppSettings["TablePrefix"] ?? "") + tableName;
        }
    }
}
