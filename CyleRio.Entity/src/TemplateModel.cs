/*
 * Maps one row of the template table onto a Grove.ORM entity whose columns are reached through the
 * base class's GetField/SetField calls rather than backing fields. The constructor sets the
 * primary key and the resolved table name before any property is used, and the attributes on each
 * property give Grove.ORM the column, key type, length and description metadata. Each property
 * getter reads and each setter writes the value stored under the same `_.X` key that its attribute
 * names. The class is marked Serializable, so instances can go through .NET serialization.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    /// <summary>
    /// 模版类
    /// </summary>
    [Serializable()]
    [DataTable("Template")]
    public class TemplateModel : Entitybase<TemplateModel>
    {
        /// <summary>
        /// Returns the instance typed as TemplateModel, so code in the generic
        /// Entitybase&lt;TemplateModel&gt; can reach it without a cast.
        /// </summary>
        protected override TemplateModel This { get { return this; } }
        /// <summary>
        /// 构造函数
        /// </summary>
        public TemplateModel()
        {
            // The key is set before the table name; both come from this constructor, so every new
            // instance is ready for Grove.ORM calls with no further setup.
            this.PrimaryKey = _.Id;
            // The stored table name is taken from AppConfig.GetRealTableName, not copied from the
            // DataTable attribute, so the two values need not match.
            this.TableName = AppConfig.GetRealTableName("Template");
        }

        #region 表字段详细信息
        /// <summary>
        /// 获取或设置 : 
        /// </summary>
        [KeyField(_.Id, KeyType = UniqueType.Guid)]
        public System.Guid Id
        {
            // The Guid key is read with GetFieldGuid instead of GetField<Guid>, while the setter
            // uses the same SetField call as the other columns.
            get { return this.GetFieldGuid(_.Id); }
            set { this.SetField(_.Id, value); }
        }

        /// <summary>
        /// 获取或设置 : 是否有效
        /// </summary>
        [DataField(_.Enabled, Required = false, Descrip = "是否有效")]
        public Int32 Enabled
        {
            // Enabled is an Int32 column, not a bool, so callers compare it against numbers and
            // any integer can be stored.
            get { return this.GetField<Int32>(_.Enabled); }
            set { this.SetField(_.Enabled, value); }
        }

        /// <summary>
        /// 获取或设置 : 模板名称
        /// </summary>
        [DataField(_.TemplateName, Required = false, Descrip = "模板名称", MaxLength = 100)]
        public System.String TemplateName
        {
            // The property body does no checking of its own; Required and MaxLength on the
            // attribute are metadata for Grove.ORM.
            get { return this.GetField<String>(_.TemplateName); }
            set { this.SetField(_.TemplateName, value); }
        }

        /// <summary>
        /// 获取或设置 : 文件夹名称
        /// </summary>
        [DataField(_.FolderName, Required = false, Descrip = "文件夹名称", MaxLength = 50)]
        public System.String FolderName
        {
            get { return this.GetField<String>(_.FolderName); }
            set { this.SetField(_.FolderName, value); }
        }

        /// <summary>
        /// 获取或设置 : 所属行业编码
        /// </summary>
        [DataField(_.IndustryCode, Required = false, Descrip = "所属行业编码", MaxLength = 50)]
        public System.String IndustryCode
        {
            get { return this.GetField<String>(_.IndustryCode); }
            set { this.SetField(_.IndustryCode, value); }
        }

        /// <summary>
        /// 获取或设置 : 颜色
        /// </summary>
        [DataField(_.Color, Required = false, Descrip = "颜色", MaxLength = 10)]
        public System.String Color
        {
            get { return this.GetField<String>(_.Color); }
            set { this.SetField(_.Color, value); }
        }

        /// <summary>
        /// 获取或设置 : 适用语言
        /// </summary>
        [DataField(_.Language, Required = false, Descrip = "适用语言", MaxLength = 10)]
        public System.String Language
        {
            get { return this.GetField<String>(_.Language); }
            set { this.SetField(_.Language, value); }
        }

        /// <summary>
        /// 获取或设置 : 主题作者
        /// </summary>
        [DataField(_.Author, Required = false, Descrip = "主题作者", MaxLength = 50)]
        public System.String Author
        {
            get { return this.GetField<String>(_.Author); }
            set { this.SetField(_.Author, value); }
        }

        /// <summary>
        /// 获取或设置 : 作者链接
        /// </summary>
        [DataField(_.Url, Required = false, Descrip = "作者链接", MaxLength = 100)]
        public System.String Url
        {
            get { return this.GetField<String>(_.Url); }
            set { this.SetField(_.Url, value); }
        }

        /// <summary>
        /// 获取或设置 : 站点模式（简单/复杂，0表示简单，1表示复杂）
        /// </summary>
        [DataField(_.Mode, Required = false, Descrip = "站点模式（简单/复杂，0表示简单，1表示复杂）")]
        public Int32 Mode
        {
            // Only 0 and 1 have a meaning in the description, but the Int32 setter passes any
            // integer straight to SetField.
            get { return this.GetField<Int32>(_.Mode); }
            set { this.SetField(_.Mode, value); }
        }

        /// <summary>
        /// 获取或设置 : 创建时间
        /// </summary>
        [DataField(_.CreateDate, Required = false, Descrip = "创建时间")]
        public System.DateTime CreateDate
        {
            // CreateDate is a DateTime value type, so the getter can never hand back null to
            // callers.
            get { return this.GetField<DateTime>(_.CreateDate); }
            set { this.SetField(_.CreateDate, value); }
        }
        #endregion
    }
}
