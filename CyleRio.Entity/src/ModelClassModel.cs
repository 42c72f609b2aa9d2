/*
 * Maps a table row holding a name and a file name to an Entitybase model. Each property reads and
 * writes the field dictionary under its own name, and the constructor fixes the key and table
 * names that Entitybase quotes into every statement.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    /// <summary>
    /// 内容模型分类
    /// </summary>
    [DataTable("ModelClass")]
    public class ModelClassModel : Entitybase<ModelClassModel>
    {
        public ModelClassModel()
        {
            base.PrimaryKey = "Id";
            base.TableName = AppConfig.GetRealTableName("ModelClass");
        }
        protected override ModelClassModel This
        {
            get { return this; }
        }

        /// <summary>
        /// 属性 - Id
        /// </summary>
        [KeyField("Id", KeyType = Grove.ORM.UniqueType.Guid)]
        public Guid Id
        {
            // Guid.Empty until set; Insert then assigns Guid.NewGuid() through this setter.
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
        /// 属性 - Name
        /// </summary>
        [DataField("Name", Required = true, Descrip = "分类名称", MaxLength = 50, VType = ValidType.None)]
        public string Name
        {
            // Required and MaxLength 50 are applied by BinderUtils.CheckFormData to form input; a
            // blank field fails as required before its length is looked at.
            get { return GetField<String>("Name");  }
            set { SetField("Name", value); }
        }
        /// <summary>
        /// 属性 - FileName
        /// </summary>
        [DataField("FileName", Descrip = "文件名", MaxLength = 100, VType = ValidType.None)]
        public string FileName
        {
            // Without Required, blank text passes, but more than 100 trimmed characters fails.
            get { return GetField<String>("FileName");  }
            set { SetField("FileName", value); }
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
