using System.Collections.Generic;
using System.Data;
using CyleRio.Entity;
using Grove.ORM;

namespace CyleRio.Cache
{
    /// <summary>
    /// 当前站点的配置: the value of a key (the enum member's name), "" when it is missing.
    /// </summary>
    public class ConfigurationCache
    {
        public static readonly ConfigurationCache Instance = new ConfigurationCache();

        public string GetConfigurationValue(ConfigurationEnum key)
        {
            List<ConfigurationModel> list = RequestCache.Get("Configuration", () =>
            {
                int count;
                return new ConfigurationModel().GetList(0, 0, out count, "SiteId = " + SqlMarker.Create(DbType.Int32, CompanyCache.Instance.CurrentSiteId), null);
            });
            ConfigurationModel model = list.Find(c => c.ConfigurationKey == key.ToString());
            return model == null ? "" : model.ConfigurationValue ?? "";
        }
    }
}
