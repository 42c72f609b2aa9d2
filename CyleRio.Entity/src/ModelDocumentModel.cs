/*
 * Maps a table row that refers to a class by Guid and can carry that class's name as a joined
 * field. Properties read and write the field dictionary by name, and the constructor sets the key
 * and table names before any data call.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    /// <summary>
    /// 内容模型文档
    /// </summary>
    [DataTable("ModelDocument")]
    public class ModelDocumentModel : Entitybase<ModelDocumentModel>
    {
        public ModelDocumentModel()
        {
            base.PrimaryKey = "Id";
            base.TableName = AppConfig.GetRealTableName("ModelDocument");
        }
        protected override ModelDocumentModel This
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
        [DataField("Title", Required = true, Descrip = "标题", MaxLength = 100, VType = ValidType.None)]
        public string Title
        {
            // MaxLength 100 counts trimmed characters in CheckFormData.
            get { return GetField<String>("Title");  }
            set { SetField("Title", value); }
        }
        /// <summary>
        /// 属性 - ModelClassId
        /// </summary>
        [DataField("ModelClassId", Descrip = "分类Id")]
        public Guid ModelClassId
        {
            // Reads Guid.Empty when unset or NULL in the row.
            get { return GetFieldGuid("ModelClassId");  }
            set { SetField("ModelClassId", value); }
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
        /// <summary>
        /// 属性 - ModelClassName
        /// </summary>
        [DataField("Name", TableName = "ModelClass")]
        public string ModelClassName
        {
            // Column Name of ModelClass, stored under the key ModelClassName. Entitybase maps it
            // only when this model's TableName ends with "ModelClass". Otherwise it is left out of
            // every statement and stays null.
            get { return GetField<String>("ModelClassName");  }
            set { SetField("ModelClassName", value); }
        }
    }
}
