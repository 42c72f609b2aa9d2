-- The database of the program: one table for every model of CyleRio.Entity.
CREATE TABLE [Company] (
    [Id] INT PRIMARY KEY,
    [UserName] NVARCHAR(20),
    [ContactMan] NVARCHAR(20),
    [Tel] NVARCHAR(30),
    [Fax] NVARCHAR(30),
    [Mobile] NVARCHAR(15),
    [ProvinceId] INT,
    [CityId] INT,
    [Address] NVARCHAR(100),
    [Email] NVARCHAR(50),
    [ZipCode] NVARCHAR(10),
    [Url] NVARCHAR(100),
    [qq] NVARCHAR(20),
    [MSN] NVARCHAR(50),
    [Company] NVARCHAR(50),
    [IndustryId] INT,
    [Introduce] NTEXT,
    [AuditState] INT,
    [CreateDate] DATETIME,
    [Banner] NVARCHAR(50),
    [Template] NTEXT,
    [SiteName] NTEXT,
    [SiteKeyWords] NTEXT,
    [SiteDescription] NTEXT,
    [ICP] NVARCHAR(20),
    [Host] NVARCHAR(100),
    [Language] NVARCHAR(50),
    [ServiceDate] DATETIME,
    [FootContent] NTEXT,
    [Statistic] NVARCHAR(1000),
    [HeadContent] NTEXT,
    [IsShowTitle] INT,
    [Mode] INT,
    [IsUrlRewrite] INT,
    [ThemeCss] NTEXT,
    [BannerWidth] INT,
    [BannerHeight] INT
);
CREATE TABLE [Configuration] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [ConfigurationKey] NVARCHAR(64),
    [ConfigurationValue] NTEXT,
    [SiteId] INT
);
CREATE TABLE [FileManager] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [Path] NVARCHAR(255),
    [Size] DECIMAL(18,2),
    [CreateDate] DATETIME,
    [CreateMan] NVARCHAR(50),
    [IsDelete] INT,
    [Ext] NVARCHAR(20),
    [UploadMethod] INT,
    [SiteId] INT
);
CREATE TABLE [FriendLink] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [WebName] NVARCHAR(30),
    [WebUrl] NVARCHAR(100),
    [ImgPath] NVARCHAR(100),
    [Type] INT,
    [Position] INT,
    [CreateDate] DATETIME,
    [SiteId] INT,
    [AuditState] INT
);
CREATE TABLE [Job] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [SId] INT,
    [Title] NVARCHAR(100),
    [Content] NTEXT,
    [CreateDate] DATETIME,
    [SiteId] INT
);
CREATE TABLE [Message] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [Title] NVARCHAR(100),
    [Content] NTEXT,
    [UserName] NVARCHAR(50),
    [CreateDate] DATETIME,
    [IsAudit] INT,
    [SiteId] INT
);
CREATE TABLE [ModelClass] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [SId] INT,
    [Name] NVARCHAR(50),
    [FileName] NVARCHAR(100),
    [SiteId] INT
);
CREATE TABLE [ModelDocument] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [SId] INT,
    [Title] NVARCHAR(100),
    [ModelClassId] UNIQUEIDENTIFIER,
    [SiteId] INT
);
CREATE TABLE [ProductAttribute] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [SiteId] INT,
    [ProductTypeId] UNIQUEIDENTIFIER,
    [AttributeName] NVARCHAR(50),
    [Type] INT,
    [AttributeValue] NVARCHAR(16),
    [IsSearch] INT,
    [Sort] INT,
    [CreateDate] DATETIME
);
CREATE TABLE [ProductBrand] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [SiteId] INT,
    [Name] NVARCHAR(60),
    [NameExt] NVARCHAR(60),
    [Logo] NVARCHAR(80),
    [Describe] NVARCHAR(16),
    [Url] NVARCHAR(255),
    [Sort] INT,
    [IsShow] INT,
    [ProductTypeId] UNIQUEIDENTIFIER
);
CREATE TABLE [ProductClass] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [Name] NVARCHAR(30),
    [ParentId] UNIQUEIDENTIFIER,
    [ParentPath] NTEXT,
    [Sort] INT,
    [SiteId] INT,
    [Explain] NVARCHAR(500),
    [FileName] NVARCHAR(50),
    [SId] NTEXT,
    [GroupName] NVARCHAR(50),
    [ProductTypeId] UNIQUEIDENTIFIER
);
CREATE TABLE [ProductImage] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [ProductId] UNIQUEIDENTIFIER,
    [ImgUrl] NVARCHAR(255),
    [ImgDescription] NVARCHAR(64),
    [CreateDate] DATETIME,
    [Big] NVARCHAR(255),
    [Small] NVARCHAR(255),
    [Thumbnail] NVARCHAR(255)
);
CREATE TABLE [Product] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [Product] NVARCHAR(100),
    [ProductSN] NVARCHAR(60),
    [BrandId] UNIQUEIDENTIFIER,
    [Brand] NVARCHAR(40),
    [MarketPrice] REAL,
    [ShopPrice] REAL,
    [Number] INT,
    [Units] NVARCHAR(30),
    [Address] NVARCHAR(40),
    [Content] NTEXT,
    [AuditState] INT,
    [CreateDate] DATETIME,
    [Views] INT,
    [SiteId] INT,
    [ProductClassId] UNIQUEIDENTIFIER,
    [DefaultImgId] UNIQUEIDENTIFIER,
    [BigPic] NVARCHAR(255),
    [SmallPic] NVARCHAR(255),
    [ThumbnailPic] NVARCHAR(255),
    [Weight] INT,
    [ShortIntroduce] NVARCHAR(255),
    [SId] INT,
    [KeyWord] NVARCHAR(255),
    [IsDelete] INT,
    [Attribute] NTEXT,
    [Sort] INT,
    [EditDate] DATETIME,
    [ProviderName] NVARCHAR(50),
    [IsAloneSale] INT,
    [SellerNote] NVARCHAR(250),
    [GiveIntegral] INT,
    [IsBest] INT,
    [IsNew] INT,
    [IsHot] INT,
    [IsPromote] INT,
    [Color] NVARCHAR(50),
    [IsMain] INT,
    [IsFree] INT,
    [ColorGroup] UNIQUEIDENTIFIER,
    [Download] NTEXT,
    [P1] NTEXT,
    [P2] NTEXT,
    [P3] NTEXT,
    [P4] NTEXT,
    [P5] NTEXT
);
CREATE TABLE [ProductType] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [SiteId] INT,
    [TypeName] NVARCHAR(50),
    [Sort] INT
);
CREATE TABLE [Region] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [ParentId] INT,
    [ParentPath] NVARCHAR(50),
    [CnName] NVARCHAR(100),
    [EnName] NVARCHAR(100),
    [RegionType] INT
);
CREATE TABLE [Template] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [Enabled] INT,
    [TemplateName] NVARCHAR(100),
    [FolderName] NVARCHAR(50),
    [IndustryCode] NVARCHAR(50),
    [Color] NVARCHAR(10),
    [Language] NVARCHAR(10),
    [Author] NVARCHAR(50),
    [Url] NVARCHAR(100),
    [Mode] INT,
    [CreateDate] DATETIME
);
CREATE TABLE [WebPage] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [PageName] NVARCHAR(20),
    [PId] UNIQUEIDENTIFIER,
    [ParentPath] NVARCHAR(200),
    [Title] NVARCHAR(100),
    [Keyword] NVARCHAR(200),
    [Description] NTEXT,
    [PageLayer] NVARCHAR(20),
    [IsColunm] INT,
    [IsSystem] INT,
    [IsStatic] INT,
    [FileName] NVARCHAR(100),
    [UrlType] INT,
    [Url] NVARCHAR(50),
    [CreateDate] DATETIME,
    [SiteId] INT,
    [CreateMan] NVARCHAR(20),
    [ShowInMenu] INT,
    [SortIndex] INT,
    [IsUse] INT,
    [PageType] NVARCHAR(50),
    [IncludeFile] NVARCHAR(500),
    [Master] NVARCHAR(50),
    [ModelTypeId] NVARCHAR(50),
    [App] NVARCHAR(50),
    [PageContent] NTEXT
);
CREATE TABLE [WebPageWidget] (
    [Id] UNIQUEIDENTIFIER PRIMARY KEY,
    [WebPageId] UNIQUEIDENTIFIER,
    [RegionName] NVARCHAR(20),
    [SortIndex] INT,
    [Title] NVARCHAR(100),
    [TitleLink] NVARCHAR(100),
    [OpenMode] NVARCHAR(10),
    [Style] NVARCHAR(1000),
    [Template] NTEXT,
    [IsShowTitle] INT,
    [Content] NTEXT,
    [BorderSkin] NVARCHAR(20),
    [TemplateName] NVARCHAR(50),
    [ModuleName] NVARCHAR(32),
    [CacheTime] INT,
    [IsCreateFile] INT,
    [ClassName] NVARCHAR(50),
    [ClassId] NVARCHAR(50)
);
