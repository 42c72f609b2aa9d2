/*
 * Maps one row of the web page widget table onto a Grove.ORM entity and also declares its link to
 * the web page table. Its own columns are read and written through the base class's
 * GetField/SetField, keyed by the name in each attribute. WebPageId joins to the page's Id, as
 * Relationship_2's RelationField attribute declares. SiteId is a field taken from the WebPage
 * table instead of the widget's own table. Relationship_2 returns the two resolved table names in
 * brackets for that join.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    /// <summary>
    /// 网页模块类
    /// </summary>
    [DataTable("WebPageWidget")]
    public class WebPageWidgetModel : Entitybase<WebPageWidgetModel>
    {
        /// <summary>
        /// Lets the generic Entitybase&lt;WebPageWidgetModel&gt; use this instance as its concrete
        /// type.
        /// </summary>
        protected override WebPageWidgetModel This { get { return this; } }
        /// <summary>
        /// 构造函数
        /// </summary>
        public WebPageWidgetModel()
        {
            // Sets the Guid key and then the table name resolved through AppConfig, the same order
            // as the other entities.
            this.PrimaryKey = _.Id;
            this.TableName = AppConfig.GetRealTableName("WebPageWidget");
        }

        #region 表字段详细信息
        /// <summary>
        /// 获取或设置 : 
        /// </summary>
        [KeyField(_.Id, KeyType = UniqueType.Guid)]
        public System.Guid Id
        {
            get { return this.GetFieldGuid(_.Id); }
            set { this.SetField(_.Id, value); }
        }

        /// <summary>
        /// 获取或设置 : 页面id
        /// </summary>
        [DataField(_.WebPageId, Required = false, Descrip = "页面id")]
        public System.Guid WebPageId
        {
            // This Guid is the widget side of the join that Relationship_2's RelationField pairs
            // with the page Id.
            get { return this.GetFieldGuid(_.WebPageId); }
            set { this.SetField(_.WebPageId, value); }
        }

        /// <summary>
        /// 获取或设置 : 所在区域名称
        /// </summary>
        [DataField(_.RegionName, Required = false, Descrip = "所在区域名称", MaxLength = 20)]
        public System.String RegionName
        {
            get { return this.GetField<String>(_.RegionName); }
            set { this.SetField(_.RegionName, value); }
        }

        /// <summary>
        /// 获取或设置 : 模块排序
        /// </summary>
        [DataField(_.SortIndex, Required = false, Descrip = "模块排序")]
        public Int32 SortIndex
        {
            // Unlike WebPageModel.SortIndex, this ordering column has no ValidType in its
            // attribute.
            get { return this.GetField<Int32>(_.SortIndex); }
            set { this.SetField(_.SortIndex, value); }
        }

        /// <summary>
        /// 获取或设置 : 模块标题
        /// </summary>
        [DataField(_.Title, Required = false, Descrip = "模块标题", MaxLength = 100)]
        public System.String Title
        {
            get { return this.GetField<String>(_.Title); }
            set { this.SetField(_.Title, value); }
        }

        /// <summary>
        /// 获取或设置 : 模块标题链接
        /// </summary>
        [DataField(_.TitleLink, Required = false, Descrip = "模块标题链接", MaxLength = 100)]
        public System.String TitleLink
        {
            get { return this.GetField<String>(_.TitleLink); }
            set { this.SetField(_.TitleLink, value); }
        }

        /// <summary>
        /// 获取或设置 : 标题链接打开方式
        /// </summary>
        [DataField(_.OpenMode, Required = false, Descrip = "标题链接打开方式", MaxLength = 10)]
        public System.String OpenMode
        {
            get { return this.GetField<String>(_.OpenMode); }
            set { this.SetField(_.OpenMode, value); }
        }

        /// <summary>
        /// 获取或设置 : 模块样式
        /// </summary>
        [DataField(_.Style, Required = false, Descrip = "模块样式", MaxLength = 1000)]
        public System.String Style
        {
            get { return this.GetField<String>(_.Style); }
            set { this.SetField(_.Style, value); }
        }

        /// <summary>
        /// 获取或设置 : 模板
        /// </summary>
        [DataField(_.Template, Required = false, Descrip = "模板")]
        public System.String Template
        {
            // Template and Content have no MaxLength, while Style is allowed up to 1000
            // characters.
            get { return this.GetField<String>(_.Template); }
            set { this.SetField(_.Template, value); }
        }

        /// <summary>
        /// 获取或设置 : 是否显示标题
        /// </summary>
        [DataField(_.IsShowTitle, Required = false, Descrip = "是否显示标题")]
        public Int32 IsShowTitle
        {
            get { return this.GetField<Int32>(_.IsShowTitle); }
            set { this.SetField(_.IsShowTitle, value); }
        }

        /// <summary>
        /// 获取或设置 : 内容
        /// </summary>
        [DataField(_.Content, Required = false, Descrip = "内容")]
        public System.String Content
        {
            get { return this.GetField<String>(_.Content); }
            set { this.SetField(_.Content, value); }
        }

        /// <summary>
        /// 获取或设置 : 外框皮肤
        /// </summary>
        [DataField(_.BorderSkin, Required = false, Descrip = "外框皮肤", MaxLength = 20)]
        public System.String BorderSkin
        {
            get { return this.GetField<String>(_.BorderSkin); }
            set { this.SetField(_.BorderSkin, value); }
        }

        /// <summary>
        /// 获取或设置 : 模块所选模板名称
        /// </summary>
        [DataField(_.TemplateName, Required = false, Descrip = "模块所选模板名称", MaxLength = 50)]
        public System.String TemplateName
        {
            get { return this.GetField<String>(_.TemplateName); }
            set { this.SetField(_.TemplateName, value); }
        }

        /// <summary>
        /// 获取或设置 : 模块名称
        /// </summary>
        [DataField(_.ModuleName, Required = true, Descrip = "模块名称", MaxLength = 32)]
        public System.String ModuleName
        {
            get { return this.GetField<String>(_.ModuleName); }
            set { this.SetField(_.ModuleName, value); }
        }

        /// <summary>
        /// 获取或设置 : 缓存时间
        /// </summary>
        [DataField(_.CacheTime, Required = false, Descrip = "缓存时间")]
        public Int32 CacheTime
        {
            // CacheTime is a plain Int32; this class does not say what unit it is in or what value
            // turns caching off.
            get { return this.GetField<Int32>(_.CacheTime); }
            set { this.SetField(_.CacheTime, value); }
        }

        /// <summary>
        /// 获取或设置 : 是否生成静态文件
        /// </summary>
        [DataField(_.IsCreateFile, Required = false, Descrip = "是否生成静态文件")]
        public Int32 IsCreateFile
        {
            get { return this.GetField<Int32>(_.IsCreateFile); }
            set { this.SetField(_.IsCreateFile, value); }
        }

        /// <summary>
        /// 获取或设置 : 控制样式的class
        /// </summary>
        [DataField(_.ClassName, Required = true, Descrip = "控制样式的class", MaxLength = 50)]
        public System.String ClassName
        {
            // ClassName and ClassId are both required, with up to 50 characters each, though they
            // only describe styling.
            get { return this.GetField<String>(_.ClassName); }
            set { this.SetField(_.ClassName, value); }
        }

        /// <summary>
        /// 获取或设置 : 控制样式的Id
        /// </summary>
        [DataField(_.ClassId, Required = true, Descrip = "控制样式的Id", MaxLength = 50)]
        public System.String ClassId
        {
            get { return this.GetField<String>(_.ClassId); }
            set { this.SetField(_.ClassId, value); }
        }
        #endregion
        #region 关系属性string
        /// <summary>
        /// 页面的站点Id
        /// </summary>
        [DataField("SiteId", TableName = "WebPage")]
        public int SiteId
        {
            // The attribute names TableName = "WebPage", so this value belongs to the joined page
            // row, not the widget table. It still goes through the same GetField/SetField calls as
            // the widget's own columns.
            get { return this.GetField<int>(_.SiteId); }
            set { this.SetField(_.SiteId, value); }
        }
        /// <summary>
        /// WebPage
        /// </summary>
        [RelationField(_.WebPageId, _.Id)]
        [RelationReflect(_.WebPageWidget, _.WebPage)]
        public string Relationship_2
        {
            // The property is read-only; it is there so that its RelationField and RelationReflect
            // attributes can describe the join.
            get
            {
                // Each real table name is wrapped in square brackets and the two are joined with a
                // comma, page table first. For example, if both names resolve unchanged, the
                // result is "[WebPage],[WebPageWidget]".
                return "[" + AppConfig.GetRealTableName(_.WebPage) + "],[" + AppConfig.GetRealTableName(_.WebPageWidget) + "]";
            }
        }
        #endregion
    }
}
