/*
 * Maps a row of the configuration table to a key/value pair tied to a site. Each property reads
 * and writes its column through GetField, GetFieldGuid and SetField on the Entitybase base.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    [DataTable("Configuration")]
    public class ConfigurationModel : Entitybase<ConfigurationModel>
    {
        public ConfigurationModel()
        {
            base.PrimaryKey = "Id";
            base.TableName = AppConfig.GetRealTableName("Configuration");
        }
        protected override ConfigurationModel This
        {
            get { return this; }
        }

        /// <summary>
        /// 属性 - Id
        /// </summary>
        [KeyField("Id", KeyType = Grove.ORM.UniqueType.Nonunique)]
        public Guid Id
        {
            // The Guid key is read through GetFieldGuid rather than the generic GetField used for
            // the other columns.
            get { return GetFieldGuid("Id");  }
            set { SetField("Id", value); }
        }
        /// <summary>
        /// 属性 - ConfigurationKey
        /// </summary>
        [DataField("ConfigurationKey", MaxLength = 64, VType = ValidType.None)]
        public string ConfigurationKey
        {
            get { return GetField<String>("ConfigurationKey");  }
            set { SetField("ConfigurationKey", value); }
        }
        /// <summary>
        /// 属性 - ConfigurationValue
        /// </summary>
        [DataField("ConfigurationValue", VType = ValidType.None)]
        public string ConfigurationValue
        {
            get { return GetField<String>("ConfigurationValue");  }
            set { SetField("ConfigurationValue", value); }
        }
        /// <summary>
        /// 属性 - 站点Id
        /// </summary>
        [DataField("SiteId")]
        public int SiteId
        {
            // Stores the owning site as an int; the key is limited to 64 characters, while the
            // value declares no length limit.
            get { return GetField<Int32>("SiteId");  }
            set { SetField("SiteId", value); }
        }    
    }
}
