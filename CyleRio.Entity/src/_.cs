/*
 * String constants for field and table names, each equal to its constant's name and sorted
 * ordinally. SortIndex is the field WidgetPageCache passes to RequestCache.SiteRows. App is the
 * property WidgetPageCache.GetWebPageModel compares ignoring case. Id and SiteId equal the keys
 * the entity models use.
 */
namespace CyleRio.Entity
{
    /// <summary>
    /// The field and table names of the page, widget and template models.
    /// </summary>
    public static class _
    {
        /// <summary>
        /// As const values these are compiled into the assemblies that use them, so changing a
        /// value needs those assemblies rebuilt, or they keep the old string.
        /// </summary>
        public const string App = "App";
        public const string Author = "Author";
        public const string BorderSkin = "BorderSkin";
        public const string CacheTime = "CacheTime";
        public const string ClassId = "ClassId";
        public const string ClassName = "ClassName";
        public const string Color = "Color";
        public const string Content = "Content";
        public const string CreateDate = "CreateDate";
        public const string CreateMan = "CreateMan";
        public const string Description = "Description";
        public const string Enabled = "Enabled";
        public const string FileName = "FileName";
        public const string FolderName = "FolderName";
        /// <summary>
        /// Same value as DataConst.ID, though the two constant names differ in case.
        /// </summary>
        public const string Id = "Id";
        public const string IncludeFile = "IncludeFile";
        public const string IndustryCode = "IndustryCode";
        /// <summary>
        /// IsColunm has to keep this exact spelling: the value is the key itself, and keys compare
        /// exactly.
        /// </summary>
        public const string IsColunm = "IsColunm";
        public const string IsCreateFile = "IsCreateFile";
        public const string IsShowTitle = "IsShowTitle";
        public const string IsStatic = "IsStatic";
        public const string IsSystem = "IsSystem";
        public const string IsUse = "IsUse";
        /// <summary>
        /// Keyword here and DataConst.KeyWord differ in case, so they are not the same dictionary
        /// key.
        /// </summary>
        public const string Keyword = "Keyword";
        public const string Language = "Language";
        public const string Master = "Master";
        public const string Mode = "Mode";
        public const string ModelTypeId = "ModelTypeId";
        public const string ModuleName = "ModuleName";
        public const string OpenMode = "OpenMode";
        public const string PId = "PId";
        public const string PageContent = "PageContent";
        public const string PageLayer = "PageLayer";
        public const string PageName = "PageName";
        public const string PageType = "PageType";
        public const string ParentPath = "ParentPath";
        public const string RegionName = "RegionName";
        public const string ShowInMenu = "ShowInMenu";
        public const string SiteId = "SiteId";
        public const string SortIndex = "SortIndex";
        public const string Style = "Style";
        public const string Template = "Template";
        public const string TemplateName = "TemplateName";
        public const string Title = "Title";
        public const string TitleLink = "TitleLink";
        public const string Url = "Url";
        public const string UrlType = "UrlType";
        public const string WebPage = "WebPage";
        public const string WebPageId = "WebPageId";
        public const string WebPageWidget = "WebPageWidget";
    }
}
