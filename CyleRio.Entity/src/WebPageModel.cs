/*
 * Maps one row of the web page table onto a Grove.ORM entity, storing every column through the
 * base class's GetField/SetField under the key its attribute names. The constructor fixes the
 * primary key and the resolved table name, and the attributes declare which columns are required,
 * their maximum lengths and, for Url and SortIndex, a validation type. Pages can point to a parent
 * page through a Guid and a separate path string, and yes/no settings are held as Int32 flags. No
 * property body holds logic; all rules live in the attribute metadata.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    /// <summary>
    /// 网页类
    /// </summary>
    [DataTable("WebPage")]
    public class WebPageModel : Entitybase<WebPageModel>
    {
        /// <summary>
        /// Gives the generic Entitybase&lt;WebPageModel&gt; a reference to this instance already
        /// typed as WebPageModel.
        /// </summary>
        protected override WebPageModel This { get { return this; } }
        /// <summary>
        /// 构造函数
        /// </summary>
        public WebPageModel()
        {
            // The same setup as the other entities: key first, then the table name looked up
            // through AppConfig rather than the literal in the DataTable attribute.
            this.PrimaryKey = _.Id;
            this.TableName = AppConfig.GetRealTableName("WebPage");
        }

        #region 表字段详细信息
        /// <summary>
        /// 获取或设置 : 
        /// </summary>
        [KeyField(_.Id, KeyType = UniqueType.Guid)]
        public System.Guid Id
        {
            // The key is declared with UniqueType.Guid and read back through GetFieldGuid, the
            // same call PId uses.
            get { return this.GetFieldGuid(_.Id); }
            set { this.SetField(_.Id, value); }
        }

        /// <summary>
        /// 获取或设置 : 网页名称
        /// </summary>
        [DataField(_.PageName, Required = true, Descrip = "网页名称", MaxLength = 20)]
        public System.String PageName
        {
            // PageName is one of the Required = true columns, together with PageLayer and
            // PageType, with a 20-character limit.
            get { return this.GetField<String>(_.PageName); }
            set { this.SetField(_.PageName, value); }
        }

        /// <summary>
        /// 获取或设置 : 上级页面
        /// </summary>
        [DataField(_.PId, Required = false, Descrip = "上级页面", MaxLength = 40)]
        public System.Guid PId
        {
            // The parent reference is a Guid read with GetFieldGuid, the same kind of value as the
            // Id key.
            get { return this.GetFieldGuid(_.PId); }
            set { this.SetField(_.PId, value); }
        }

        /// <summary>
        /// 获取或设置 : 上级页面路径
        /// </summary>
        [DataField(_.ParentPath, Required = false, Descrip = "上级页面路径", MaxLength = 200)]
        public System.String ParentPath
        {
            // ParentPath is stored as its own string, and nothing in this class keeps it in step
            // with PId when either one changes.
            get { return this.GetField<String>(_.ParentPath); }
            set { this.SetField(_.ParentPath, value); }
        }

        /// <summary>
        /// 获取或设置 : 页面标题
        /// </summary>
        [DataField(_.Title, Required = false, Descrip = "页面标题", MaxLength = 100)]
        public System.String Title
        {
            get { return this.GetField<String>(_.Title); }
            set { this.SetField(_.Title, value); }
        }

        /// <summary>
        /// 获取或设置 : 网页关键词
        /// </summary>
        [DataField(_.Keyword, Required = false, Descrip = "网页关键词", MaxLength = 200)]
        public System.String Keyword
        {
            get { return this.GetField<String>(_.Keyword); }
            set { this.SetField(_.Keyword, value); }
        }

        /// <summary>
        /// 获取或设置 : 网页描述
        /// </summary>
        [DataField(_.Description, Required = false, Descrip = "网页描述")]
        public System.String Description
        {
            // Description has no MaxLength in its attribute, unlike Title and Keyword.
            get { return this.GetField<String>(_.Description); }
            set { this.SetField(_.Description, value); }
        }

        /// <summary>
        /// 获取或设置 : 网页布局
        /// </summary>
        [DataField(_.PageLayer, Required = true, Descrip = "网页布局", MaxLength = 20)]
        public System.String PageLayer
        {
            // PageLayer is required and limited to 20 characters, the same limit as PageName.
            get { return this.GetField<String>(_.PageLayer); }
            set { this.SetField(_.PageLayer, value); }
        }

        /// <summary>
        /// 获取或设置 : 是否是栏目页
        /// </summary>
        [DataField(_.IsColunm, Required = false, Descrip = "是否是栏目页")]
        public Int32 IsColunm
        {
            // IsColunm is an Int32 flag like IsSystem, IsStatic, ShowInMenu and IsUse, so none of
            // them is limited to two values by this class.
            get { return this.GetField<Int32>(_.IsColunm); }
            set { this.SetField(_.IsColunm, value); }
        }

        /// <summary>
        /// 获取或设置 : 是否是系统页
        /// </summary>
        [DataField(_.IsSystem, Required = false, Descrip = "是否是系统页")]
        public Int32 IsSystem
        {
            get { return this.GetField<Int32>(_.IsSystem); }
            set { this.SetField(_.IsSystem, value); }
        }

        /// <summary>
        /// 获取或设置 : 是否生成静态文件
        /// </summary>
        [DataField(_.IsStatic, Required = false, Descrip = "是否生成静态文件")]
        public Int32 IsStatic
        {
            get { return this.GetField<Int32>(_.IsStatic); }
            set { this.SetField(_.IsStatic, value); }
        }

        /// <summary>
        /// 获取或设置 : 输出文件名
        /// </summary>
        [DataField(_.FileName, Required = false, Descrip = "输出文件名", MaxLength = 100)]
        public System.String FileName
        {
            get { return this.GetField<String>(_.FileName); }
            set { this.SetField(_.FileName, value); }
        }

        /// <summary>
        /// 获取或设置 : 窗口打开方式(0:无，1：本窗口；2：新窗口)
        /// </summary>
        [DataField(_.UrlType, Required = false, Descrip = "窗口打开方式(0:无，1：本窗口；2：新窗口)")]
        public Int32 UrlType
        {
            // The three modes are only listed in the description; the value is a plain Int32 with
            // no enum behind it.
            get { return this.GetField<Int32>(_.UrlType); }
            set { this.SetField(_.UrlType, value); }
        }

        /// <summary>
        /// 获取或设置 : 链接
        /// </summary>
        [DataField(_.Url, Required = false, Descrip = "链接", MaxLength = 50, VType = Grove.ORM.ValidType.Url)]
        public System.String Url
        {
            // Url carries ValidType.Url together with a 50-character limit, so any link longer
            // than that falls outside the declared column size.
            get { return this.GetField<String>(_.Url); }
            set { this.SetField(_.Url, value); }
        }

        /// <summary>
        /// 获取或设置 : 创建时间
        /// </summary>
        [DataField(_.CreateDate, Required = false, Descrip = "创建时间")]
        public System.DateTime CreateDate
        {
            get { return this.GetField<DateTime>(_.CreateDate); }
            set { this.SetField(_.CreateDate, value); }
        }

        /// <summary>
        /// 获取或设置 : 站点Id
        /// </summary>
        [DataField(_.SiteId, Required = false, Descrip = "站点Id")]
        public Int32 SiteId
        {
            // SiteId is an Int32, not a Guid like the page keys, so site references use a
            // different key type from page references.
            get { return this.GetField<Int32>(_.SiteId); }
            set { this.SetField(_.SiteId, value); }
        }

        /// <summary>
        /// 获取或设置 : 创建人
        /// </summary>
        [DataField(_.CreateMan, Required = false, Descrip = "创建人", MaxLength = 20)]
        public System.String CreateMan
        {
            get { return this.GetField<String>(_.CreateMan); }
            set { this.SetField(_.CreateMan, value); }
        }

        /// <summary>
        /// 获取或设置 : 是否显示到菜单
        /// </summary>
        [DataField(_.ShowInMenu, Required = false, Descrip = "是否显示到菜单")]
        public Int32 ShowInMenu
        {
            get { return this.GetField<Int32>(_.ShowInMenu); }
            set { this.SetField(_.ShowInMenu, value); }
        }

        /// <summary>
        /// 获取或设置 : 排列顺序
        /// </summary>
        [DataField(_.SortIndex, Required = false, Descrip = "排列顺序", VType = Grove.ORM.ValidType.Number)]
        public Int32 SortIndex
        {
            // SortIndex is already an Int32 but is still tagged ValidType.Number in its attribute.
            get { return this.GetField<Int32>(_.SortIndex); }
            set { this.SetField(_.SortIndex, value); }
        }

        /// <summary>
        /// 获取或设置 : 是否启用
        /// </summary>
        [DataField(_.IsUse, Required = false, Descrip = "是否启用")]
        public Int32 IsUse
        {
            get { return this.GetField<Int32>(_.IsUse); }
            set { this.SetField(_.IsUse, value); }
        }

        /// <summary>
        /// 获取或设置 : 页面属性
        /// </summary>
        [DataField(_.PageType, Required = true, Descrip = "页面属性", MaxLength = 50)]
        public System.String PageType
        {
            // PageType is required, with up to 50 characters; PageContent is described as applying
            // to one kind of page type.
            get { return this.GetField<String>(_.PageType); }
            set { this.SetField(_.PageType, value); }
        }

        /// <summary>
        /// 获取或设置 : 页面需要独立引入的脚本、样式文件
        /// </summary>
        [DataField(_.IncludeFile, Required = false, Descrip = "页面需要独立引入的脚本、样式文件", MaxLength = 500)]
        public System.String IncludeFile
        {
            get { return this.GetField<String>(_.IncludeFile); }
            set { this.SetField(_.IncludeFile, value); }
        }

        /// <summary>
        /// 获取或设置 : 母版
        /// </summary>
        [DataField(_.Master, Required = false, Descrip = "母版", MaxLength = 50)]
        public System.String Master
        {
            get { return this.GetField<String>(_.Master); }
            set { this.SetField(_.Master, value); }
        }

        /// <summary>
        /// 获取或设置 : 内容模型Id
        /// </summary>
        [DataField(_.ModelTypeId, Required = false, Descrip = "内容模型Id", MaxLength = 50)]
        public System.String ModelTypeId
        {
            get { return this.GetField<String>(_.ModelTypeId); }
            set { this.SetField(_.ModelTypeId, value); }
        }

        /// <summary>
        /// 获取或设置 : 页面App，需要唯一，做为页面标识
        /// </summary>
        [DataField(_.App, Required = false, Descrip = "页面App，需要唯一，做为页面标识", MaxLength = 50)]
        public System.String App
        {
            // The description asks for App to be unique, but the attribute only sets MaxLength 50
            // and this class does nothing to enforce uniqueness.
            get { return this.GetField<String>(_.App); }
            set { this.SetField(_.App, value); }
        }

        /// <summary>
        /// 获取或设置 : 页面内容（适用于页面属性为单页的页面）
        /// </summary>
        [DataField(_.PageContent, Required = false, Descrip = "页面内容（适用于页面属性为单页的页面）")]
        public System.String PageContent
        {
            // PageContent has no MaxLength, so the attribute puts no limit on the size of the body
            // text.
            get { return this.GetField<String>(_.PageContent); }
            set { this.SetField(_.PageContent, value); }
        }
        #endregion
    }
}
