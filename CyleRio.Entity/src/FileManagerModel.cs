/*
 * Maps a row of the file manager table to a record of one stored file: its path, extension, size,
 * creator, creation time, upload method, owning site and a deletion flag. As in the other
 * entities, the constructor sets the key and the run-time table name from
 * AppConfig.GetRealTableName. Every property forwards to GetField, GetFieldGuid or SetField on the
 * base by column name.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    [DataTable("FileManager")]
    public class FileManagerModel : Entitybase<FileManagerModel>
    {
        public FileManagerModel()
        {
            base.PrimaryKey = "Id";
            base.TableName = AppConfig.GetRealTableName("FileManager");
        }
        protected override FileManagerModel This
        {
            get { return this; }
        }

        /// <summary>
        /// 属性 - Id
        /// </summary>
        [KeyField("Id", KeyType = Grove.ORM.UniqueType.Nonunique)]
        public Guid Id
        {
            // The Guid key is read with GetFieldGuid, while Size below uses the generic
            // GetField<Decimal>.
            get { return GetFieldGuid("Id");  }
            set { SetField("Id", value); }
        }
        /// <summary>
        /// 属性 - 存放路径
        /// </summary>
        [DataField("Path", Descrip = "存放路径", MaxLength = 255, VType = ValidType.None)]
        public string Path
        {
            get { return GetField<String>("Path");  }
            set { SetField("Path", value); }
        }     
        /// <summary>
        /// 属性 - 文件大小
        /// </summary>
        [DataField("Size", Descrip = "文件大小")]
        public decimal Size
        {
            // Size is held as a decimal; its unit is not stated in this class.
            get { return GetField<Decimal>("Size");  }
            set { SetField("Size", value); }
        }     
        /// <summary>
        /// 属性 - 创建时间
        /// </summary>
        [DataField("CreateDate", Descrip = "创建时间")]
        public DateTime CreateDate
        {
            get { return GetField<DateTime>("CreateDate");  }
            set { SetField("CreateDate", value); }
        }      
        /// <summary>
        /// 属性 - 创建人
        /// </summary>
        [DataField("CreateMan", Descrip = "创建人", MaxLength = 50, VType = ValidType.None)]
        public string CreateMan
        {
            get { return GetField<String>("CreateMan");  }
            set { SetField("CreateMan", value); }
        }     
        /// <summary>
        /// 属性 - 是否已删除
        /// </summary>
        [DataField("IsDelete", Descrip = "是否已被删除")]
        public int IsDelete
        {
            // Deletion is recorded as an int flag on the row, so a record can be marked deleted
            // while its Path value remains in place.
            get { return GetField<Int32>("IsDelete");  }
            set { SetField("IsDelete", value); }
        }    
        /// <summary>
        /// 属性 - 扩展名
        /// </summary>
        [DataField("Ext", Descrip = "扩展名", MaxLength = 20, VType = ValidType.None)]
        public string Ext
        {
            get { return GetField<String>("Ext");  }
            set { SetField("Ext", value); }
        }    
        /// <summary>
        /// 属性 - 上传方式  0：常规，1：fck
        /// </summary>
        [DataField("UploadMethod", Descrip = "上传方式（0：常规，1：fck，2：资源管理器）")]
        public int UploadMethod
        {
            // The attribute description lists three values: 0 for ordinary upload, 1 for fck and 2
            // for the resource manager.
            get { return GetField<Int32>("UploadMethod");  }
            set { SetField("UploadMethod", value); }
        }    
        /// <summary>
        /// 属性 - 站点Id
        /// </summary>
        [DataField("SiteId", Descrip = "站点Id")]
        public int SiteId
        {
            // Stores the owning site as an int, as the configuration and friend link entities also
            // do.
            get { return GetField<Int32>("SiteId");  }
            set { SetField("SiteId", value); }
        }    
    }
}
