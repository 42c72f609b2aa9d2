/*
 * Maps a table row to a model whose properties each read and write Entitybase's field dictionary
 * under the property's own name. KeyField and DataField tell Entitybase which properties are
 * columns. The constructor has to set the key and table names before any data call, because
 * Entitybase quotes TableName into each statement.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    /// <summary>
    /// 招聘信息
    /// </summary>
    [DataTable("Job")]
    public class JobModel : Entitybase<JobModel>
    {
        public JobModel()
        {
            // A fallback only: Entitybase's KeyColumn takes the KeyField property first.
            base.PrimaryKey = "Id";
            base.TableName = AppConfig.GetRealTableName("Job");
        }
        protected override JobModel This
        {
            get { return this; }
        }

        /// <summary>
        /// 属性 - Id
        /// </summary>
        [KeyField("Id", KeyType = Grove.ORM.UniqueType.Guid)]
        public Guid Id
        {
            // Reads Guid.Empty until set, and Insert then replaces that with a new Guid.
            get { return GetFieldGuid("Id");  }
            set { SetField("Id", value); }
        }
        /// <summary>
        /// 属性 - SId
        /// </summary>
        [DataField("SId", Descrip = "编号")]
        public int SId
        {
            get { return GetField<Int32>("SId");  }
            set { SetField("SId", value); }
        }
        /// <summary>
        /// 属性 - Title
        /// </summary>
        [DataField("Title", Required = true, Descrip = "职位名称", MaxLength = 100, VType = ValidType.None)]
        public string Title
        {
            // Required and MaxLength 100 are checked by BinderUtils.CheckFormData on form text;
            // Insert and Update don't read them.
            get { return GetField<String>("Title");  }
            set { SetField("Title", value); }
        }
        /// <summary>
        /// 属性 - Content
        /// </summary>
        [DataField("Content", Descrip = "职位描述", VType = ValidType.None)]
        public string Content
        {
            get { return GetField<String>("Content");  }
            set { SetField("Content", value); }
        }
        /// <summary>
        /// 属性 - CreateDate
        /// </summary>
        [DataField("CreateDate", Descrip = "发布时间")]
        public DateTime CreateDate
        {
            // Unset, this reads as DateTime.MinValue, and Insert writes that value as it is.
            get { return GetField<DateTime>("CreateDate");  }
            set { SetField("CreateDate", value); }
        }
        /// <summary>
        /// 属性 - SiteId
        /// </summary>
        [DataField("SiteId", Descrip = "站点Id")]
        public int SiteId
        {
            get { return GetField<Int32>("SiteId");  }
            set { SetField("SiteId", value); }
        }
    }
}
