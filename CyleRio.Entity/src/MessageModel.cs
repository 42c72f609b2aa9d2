/*
 * Maps a table row, including an int audit flag, to an Entitybase model that keeps each property's
 * value in the field dictionary under the property's name. The constructor sets the key and table
 * names before any data call. The DataField rules are what BinderUtils.CheckFormData applies when
 * the model is filled from a form.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    /// <summary>
    /// 留言
    /// </summary>
    [DataTable("Message")]
    public class MessageModel : Entitybase<MessageModel>
    {
        public MessageModel()
        {
            // Only consulted if no property carries KeyField; Id does, so KeyColumn uses it.
            base.PrimaryKey = "Id";
            base.TableName = AppConfig.GetRealTableName("Message");
        }
        protected override MessageModel This
        {
            get { return this; }
        }

        /// <summary>
        /// 属性 - Id
        /// </summary>
        [KeyField("Id", KeyType = Grove.ORM.UniqueType.Guid)]
        public Guid Id
        {
            get { return GetFieldGuid("Id");  }
            set { SetField("Id", value); }
        }
        /// <summary>
        /// 属性 - Title
        /// </summary>
        [DataField("Title", Required = true, Descrip = "标题", MaxLength = 100, VType = ValidType.None)]
        public string Title
        {
            get { return GetField<String>("Title");  }
            set { SetField("Title", value); }
        }
        /// <summary>
        /// 属性 - Content
        /// </summary>
        [DataField("Content", Descrip = "留言内容", VType = ValidType.None)]
        public string Content
        {
            get { return GetField<String>("Content");  }
            set { SetField("Content", value); }
        }
        /// <summary>
        /// 属性 - UserName
        /// </summary>
        [DataField("UserName", Descrip = "留言人", MaxLength = 50, VType = ValidType.None)]
        public string UserName
        {
            // An unset string reads as null, which CreateCommand sends as DBNull.
            get { return GetField<String>("UserName");  }
            set { SetField("UserName", value); }
        }
        /// <summary>
        /// 属性 - CreateDate
        /// </summary>
        [DataField("CreateDate", Descrip = "留言时间")]
        public DateTime CreateDate
        {
            get { return GetField<DateTime>("CreateDate");  }
            set { SetField("CreateDate", value); }
        }
        /// <summary>
        /// 属性 - IsAudit
        /// </summary>
        [DataField("IsAudit", Descrip = "是否已审核")]
        public int IsAudit
        {
            // BinderUtils maps a check box to 1 or 0 here and ticks the box for any nonzero value.
            get { return GetField<Int32>("IsAudit");  }
            set { SetField("IsAudit", value); }
        }
        /// <summary>
        /// 属性 - SiteId
        /// </summary>
        [DataField("SiteId", Descrip = "站点Id")]
        public int SiteId
        {
            // Like the other value fields, an unset value reads as the type's default, 0 here.
            get { return GetField<Int32>("SiteId");  }
            set { SetField("SiteId", value); }
        }
    }
}
