/*
 * String constants naming the keys under which models store field values, each equal to its
 * constant's name except ID. Entitybase's field dictionary compares keys case-sensitively and
 * returns a default for an unknown key. A symbol from here is checked when compiling, where a
 * misspelled literal would quietly read as a default.
 */
namespace CyleRio.Entity
{
    /// <summary>
    /// The keys under which the product, region and type models keep their field values.
    /// </summary>
    public static class DataConst
    {
        /// <summary>
        /// The constants stay in ordinal order by name. As const values they are compiled into
        /// every assembly that uses them, so changing one means rebuilding those assemblies.
        /// </summary>
        public const string Address = "Address";
        public const string Attribute = "Attribute";
        public const string AuditState = "AuditState";
        public const string BigPic = "BigPic";
        public const string Brand = "Brand";
        public const string BrandId = "BrandId";
        public const string CnName = "CnName";
        public const string Color = "Color";
        public const string ColorGroup = "ColorGroup";
        public const string Content = "Content";
        public const string CreateDate = "CreateDate";
        public const string DefaultImgId = "DefaultImgId";
        public const string Download = "Download";
        public const string EditDate = "EditDate";
        public const string EnName = "EnName";
        public const string GiveIntegral = "GiveIntegral";
        /// <summary>
        /// The value is "Id", the same key the models pass to GetFieldGuid and SetField for their
        /// primary key; "ID" would not find it.
        /// </summary>
        public const string ID = "Id";
        public const string IsAloneSale = "IsAloneSale";
        public const string IsBest = "IsBest";
        public const string IsDelete = "IsDelete";
        public const string IsFree = "IsFree";
        public const string IsHot = "IsHot";
        public const string IsMain = "IsMain";
        public const string IsNew = "IsNew";
        public const string IsPromote = "IsPromote";
        /// <summary>
        /// KeyWord differs in case from _.Keyword, so the two are different dictionary keys.
        /// </summary>
        public const string KeyWord = "KeyWord";
        public const string MarketPrice = "MarketPrice";
        public const string Number = "Number";
        public const string P1 = "P1";
        public const string P2 = "P2";
        public const string P3 = "P3";
        public const string P4 = "P4";
        public const string P5 = "P5";
        public const string ParentId = "ParentId";
        public const string ParentPath = "ParentPath";
        public const string ProductClassFileName = "ProductClassFileName";
        public const string ProductClassId = "ProductClassId";
        public const string ProductClassName = "ProductClassName";
        public const string ProductName = "ProductName";
        public const string ProductSN = "ProductSN";
        public const string ProductTypeId = "ProductTypeId";
        public const string ProviderName = "ProviderName";
        public const string RegionType = "RegionType";
        /// <summary>
        /// SId and SiteId match the literals used by the getters and setters of JobModel,
        /// ModelClassModel and ModelDocumentModel.
        /// </summary>
        public const string SId = "SId";
        public const string SellerNote = "SellerNote";
        public const string ShopPrice = "ShopPrice";
        public const string ShortIntroduce = "ShortIntroduce";
        public const string SiteId = "SiteId";
        public const string SmallPic = "SmallPic";
        public const string Sort = "Sort";
        public const string ThumbnailPic = "ThumbnailPic";
        public const string TypeName = "TypeName";
        public const string Units = "Units";
        public const string Views = "Views";
        public const string Weight = "Weight";
    }
}
