using System.Collections.Generic;
using CyleRio.Entity;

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
            List<ConfigurationModel> list = RequestCache.SiteRows<ConfigurationModel>(null);
            ConfigurationModel model = list.Find(c => c.ConfigurationKey == key.ToString());
            return model == null ? "" : model.ConfigurationValue ?? "";
        }
    }
}
