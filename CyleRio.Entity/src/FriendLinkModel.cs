/*
 * Maps a row of the friend link table to one link entry: a site name, URL and image path, with an
 * int type, position, creation date, owning site and audit state. The constructor fixes the key
 * and the run-time table name. Each property reads and writes its column by name through the
 * Entitybase field store.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    [DataTable("FriendLink")]
    public class FriendLinkModel : Entitybase<FriendLinkModel>
    {
        public FriendLinkModel()
        {
            base.PrimaryKey = "Id";
            base.TableName = AppConfig.GetRealTableName("FriendLink");
        }
        protected override FriendLinkModel This
        {
            get { return this; }
        }

        /// <summary>
        /// 属性 - Id
        /// </summary>
        [KeyField("Id", KeyType = Grove.ORM.UniqueType.Nonunique)]
        public Guid Id
        {
            // The Guid key is read with GetFieldGuid, the same way as in the other Guid-keyed
            // entities.
            get { return GetFieldGuid("Id");  }
            set { SetField("Id", value); }
        }

		 /// <summary>
        /// 属性 - WebName
        /// </summary>
        [DataField("WebName", MaxLength = 30, VType = ValidType.None)]
        public string WebName
        {
            get { return GetField<String>("WebName");  }
            set { SetField("WebName", value); }
        }      
        /// <summary>
        /// 属性 - WebUrl
        /// </summary>
        [DataField("WebUrl", MaxLength = 100, VType = ValidType.IsURL)]
        public string WebUrl
        {
            // WebUrl is the only column here that declares a validation type, IsURL, together with
            // a 100-character limit.
            get { return GetField<String>("WebUrl");  }
            set { SetField("WebUrl", value); }
        }
		 /// <summary>
        /// 属性 - ImgPath
        /// </summary>
        [DataField("ImgPath", MaxLength = 100, VType = ValidType.None)]
        public string ImgPath
        {
            get { return GetField<String>("ImgPath");  }
            set { SetField("ImgPath", value); }
        }     
        /// <summary>
        /// 属性 - Type
        /// </summary>
        [DataField("Type")]
        public int Type
        {
            // Type and Position are plain ints; the values they may take are not defined in this
            // class.
            get { return GetField<Int32>("Type");  }
            set { SetField("Type", value); }
        }    
        /// <summary>
        /// 属性 - Position
        /// </summary>
        [DataField("Position")]
        public int Position
        {
            get { return GetField<Int32>("Position");  }
            set { SetField("Position", value); }
        }    
        /// <summary>
        /// 属性 - CreateDate
        /// </summary>
        [DataField("CreateDate")]
        public DateTime CreateDate
        {
            get { return GetField<DateTime>("CreateDate");  }
            set { SetField("CreateDate", value); }
        }    
        /// <summary>
        /// 属性 - SiteId
        /// </summary>
        [DataField("SiteId")]
        public int SiteId
        {
            get { return GetField<Int32>("SiteId");  }
            set { SetField("SiteId", value); }
        } 
        /// <summary>
        /// 属性 - AuditState
        /// </summary>
        [DataField("AuditState")]
        public int AuditState
        {
            // AuditState is kept as an int, like CompanyModel.AuditState, and neither class
            // defines what its values mean.
            get { return GetField<Int32>("AuditState");  }
            set { SetField("AuditState", value); }
        }    
    }
}
