/*
 * Defines the product entity for the Grove.ORM mapper. Each public property carries an attribute
 * that names its column and declared rules, and it keeps its value in the base class through
 * GetField, GetFieldGuid and SetField, keyed by a DataConst name. The constructor sets the primary
 * key and the resolved table name on every instance. Three further properties read columns of the
 * ProductClass table, and Relationship_1 returns the inner join condition that links the two
 * tables by ProductClassId.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    /// <summary>
    /// The attribute names the table with the literal Product, but the constructor stores whatever
    /// AppConfig.GetRealTableName returns, so the two names can differ. Required and MaxLength on
    /// the properties below are declared for the mapper, and nothing in this class checks them.
    /// </summary>
    [DataTable("Product")]
    public class ProductModel : Entitybase<ProductModel>
    {
        /// <summary>
        /// Runs for every new instance, so each ProductModel has its key and table name set before
        /// any field is read or written.
        /// </summary>
        public ProductModel()
        {
            // Matches the column named by the KeyField attribute on Id, so renaming one without
            // the other leaves them out of step.
            this.PrimaryKey = "Id";
            // The literal Product passes through AppConfig.GetRealTableName, and the result
            // becomes TableName in place of the literal.
            this.TableName = AppConfig.GetRealTableName("Product");
        }

        #region override method
        /// <summary>
        /// Hands the generic base this instance typed as ProductModel.
        /// </summary>
        protected override ProductModel This { get { return this; } }
        #endregion

        #region 属性
        //Id
        [KeyField("Id", KeyType = UniqueType.Auto)]
        public Guid Id
        {
            // Guid columns are read with GetFieldGuid, while every other type in this class uses
            // GetField<T>. The storage key is DataConst.ID, not the column text Id.
            get { return GetFieldGuid(DataConst.ID); }
            set { SetField(DataConst.ID, value); }
        }

        //产品名称
        [DataField("Product", Required = true, MaxLength = 100, Descrip = "产品名称")]
        public string Product
        {
            // The column is Product but the storage key is DataConst.ProductName. The attribute
            // and the key are independent, so changing one does not change the other.
            get { return GetField<string>(DataConst.ProductName); }
            set { SetField(DataConst.ProductName, value); }
        }

        //产品货号
        [DataField("ProductSN", Required = false, MaxLength = 60, Descrip = "产品货号")]
        public string ProductSN
        {
            get { return GetField<string>(DataConst.ProductSN); }
            set { SetField(DataConst.ProductSN, value); }
        }

        //品牌Id
        [DataField("BrandId", Required = true, Descrip = "品牌Id")]
        public Guid BrandId
        {
            // Both the brand id and the brand name are required and are stored under separate
            // keys, so setting one never updates the other.
            get { return GetFieldGuid(DataConst.BrandId); }
            set { SetField(DataConst.BrandId, value); }
        }

        //品牌名称
        [DataField("Brand", Required = true, MaxLength = 40, Descrip = "品牌名称")]
        public string Brand
        {
            get { return GetField<string>(DataConst.Brand); }
            set { SetField(DataConst.Brand, value); }
        }

        //市场价格
        [DataField("MarketPrice", Required = true, Descrip = "市场价格")]
        public float MarketPrice
        {
            // Market price and shop price are separate required columns, and nothing here relates
            // one to the other.
            get { return GetField<float>(DataConst.MarketPrice); }
            set { SetField(DataConst.MarketPrice, value); }
        }

        //店铺价格
        [DataField("ShopPrice", Required = true, Descrip = "店铺价格")]
        public float ShopPrice
        {
            get { return GetField<float>(DataConst.ShopPrice); }
            set { SetField(DataConst.ShopPrice, value); }
        }

        //库存数量
        [DataField("Number", Required = false, Descrip = "库存数量")]
        public int Number
        {
            // The stock count is a plain int, and this class does not reject zero or negative
            // values.
            get { return GetField<int>(DataConst.Number); }
            set { SetField(DataConst.Number, value); }
        }

        //单位
        [DataField("Units", Required = false, MaxLength = 30, Descrip = "单位")]
        public string Units
        {
            get { return GetField<string>(DataConst.Units); }
            set { SetField(DataConst.Units, value); }
        }

        //产地
        [DataField("Address",Required=false,MaxLength=40,Descrip="产地")]
        public string Address
        {
            get { return GetField<string>(DataConst.Address); }
            set { SetField(DataConst.Address, value); }
        }

        //详细说明
        [DataField("Content", Required = true, Descrip = "详细说明")]
        public string Content
        {
            // Content is required but, unlike the other required string columns Product and Brand,
            // it has no MaxLength.
            get { return GetField<string>(DataConst.Content); }
            set { SetField(DataConst.Content, value); }
        }

        //审核状态
        [DataField("AuditState",Required=false,Descrip="审核状态")]
        public int AuditState
        {
            // The audit state is an int code, and its values are not defined in this class.
            get { return GetField<int>(DataConst.AuditState); }
            set { SetField(DataConst.AuditState, value); }
        }

        //添加时间
        [DataField("CreateDate", Required = false, Descrip = "添加时间")]
        public DateTime CreateDate
        {
            // CreateDate and EditDate are optional DateTime columns that nothing in this class
            // fills in by itself.
            get { return GetField<DateTime>(DataConst.CreateDate); }
            set { SetField(DataConst.CreateDate, value); }
        }

        //浏览次数
        [DataField("Views", Required = false, Descrip = "浏览次数")]
        public int Views
        {
            get { return GetField<int>(DataConst.Views); }
            set { SetField(DataConst.Views, value); }
        }

        //站点Id
        [DataField("SiteId", Required = false, Descrip = "站点Id")]
        public int SiteId
        {
            get { return GetField<int>(DataConst.SiteId); }
            set { SetField(DataConst.SiteId, value); }
        }

        //产品类别Id
        [DataField("ProductClassId", Required = true, Descrip = "产品类别Id")]
        public Guid ProductClassId
        {
            get { return GetFieldGuid(DataConst.ProductClassId); }
            set { SetField(DataConst.ProductClassId, value); }
        }

        //默认图片Id
        [DataField("DefaultImgId", Required = false, Descrip = "默认图片Id")]
        public Guid DefaultImgId
        {
            get { return GetFieldGuid(DataConst.DefaultImgId); }
            set { SetField(DataConst.DefaultImgId, value); }
        }

        //大图片
        [DataField("BigPic", Required = false, MaxLength = 255, Descrip = "大图片")]
        public string BigPic
        {
            get { return GetField<string>(DataConst.BigPic); }
            set { SetField(DataConst.BigPic, value); }
        }

        //小图片
        [DataField("SmallPic", Required = false, MaxLength = 255, Descrip = "小图片")]
        public string SmallPic
        {
            get { return GetField<string>(DataConst.SmallPic); }
            set { SetField(DataConst.SmallPic, value); }
        }

        //缩略图片
        [DataField("ThumbnailPic", Required = false, MaxLength = 255, Descrip = "缩略图片")]
        public string ThumbnailPic
        {
            get { return GetField<string>(DataConst.ThumbnailPic); }
            set { SetField(DataConst.ThumbnailPic, value); }
        }

        //重量
        [DataField("Weight", Required = false, Descrip = "重量")]
        public int Weight
        {
            get { return GetField<int>(DataConst.Weight); }
            set { SetField(DataConst.Weight, value); }
        }

        //产品简介
        [DataField("ShortIntroduce", Required = false, MaxLength = 255, Descrip = "产品简介")]
        public string ShortIntroduce
        {
            get { return GetField<string>(DataConst.ShortIntroduce); }
            set { SetField(DataConst.ShortIntroduce, value); }
        }

        //站内Id
        [DataField("SId", Required = false, Descrip = "站内Id")]
        public int SId
        {
            get { return GetField<int>(DataConst.SId); }
            set { SetField(DataConst.SId, value); }
        }

        //关键词
        [DataField("KeyWord", Required = false, MaxLength = 255, Descrip = "关键词")]
        public string KeyWord
        {
            get { return GetField<string>(DataConst.KeyWord); }
            set { SetField(DataConst.KeyWord, value); }
        }

        //是否已删除
        [DataField("IsDelete", Required = false, Descrip = "是否已删除")]
        public int IsDelete
        {
            // IsDelete and the other flags below it (IsAloneSale, IsBest, IsNew, IsHot, IsPromote,
            // IsMain and IsFree) are typed int, not bool, so the properties accept any integer,
            // not only two values.
            get { return GetField<int>(DataConst.IsDelete); }
            set { SetField(DataConst.IsDelete, value); }
        }

        //扩展属性
        [DataField("Attribute", Required = false, Descrip = "扩展属性")]
        public string Attribute
        {
            // Attribute is a free string with no MaxLength, as are Download and P1 through P5.
            get { return GetField<string>(DataConst.Attribute); }
            set { SetField(DataConst.Attribute, value); }
        }

        //排序
        [DataField("Sort", Required = false, Descrip = "排序")]
        public int Sort
        {
            get { return GetField<int>(DataConst.Sort); }
            set { SetField(DataConst.Sort, value); }
        }

        //最后更新时间
        [DataField("EditDate", Required = false, Descrip = "最好更新时间")]
        public DateTime EditDate
        {
            get { return GetField<DateTime>(DataConst.EditDate); }
            set { SetField(DataConst.EditDate, value); }
        }

        //供货人名称
        [DataField("ProviderName", MaxLength = 50, Required = false, Descrip = "供货人名称")]
        public string ProviderName
        {
            get { return GetField<string>(DataConst.ProviderName); }
            set { SetField(DataConst.ProviderName, value); }
        }

        //是否单独销售
        [DataField("IsAloneSale", Required = false, Descrip = "是否单独销售")]
        public int IsAloneSale
        {
            get { return GetField<int>(DataConst.IsAloneSale); }
            set { SetField(DataConst.IsAloneSale, value); }
        }

        //商家备注
        [DataField("SellerNote", MaxLength = 250, Required = false, Descrip = "商家备注")]
        public string SellerNote
        {
            get { return GetField<string>(DataConst.SellerNote); }
            set { SetField(DataConst.SellerNote, value); }
        }

        //所得积分
        [DataField("GiveIntegral", Required = false, Descrip = "所得积分")]
        public int GiveIntegral
        {
            get { return GetField<int>(DataConst.GiveIntegral); }
            set { SetField(DataConst.GiveIntegral, value); }
        }

        //是否精品
        [DataField("IsBest",Required=false,Descrip="是否精品")]
        public int IsBest
        {
            get { return GetField<int>(DataConst.IsBest); }
            set { SetField(DataConst.IsBest, value); }
        }

        //是否新品
        [DataField("IsNew", Required = false, Descrip = "是否新品")]
        public int IsNew
        {
            get { return GetField<int>(DataConst.IsNew); }
            set { SetField(DataConst.IsNew, value); }
        }

        //是否热销
        [DataField("IsHot", Required = false, Descrip = "是否热销")]
        public int IsHot
        {
            get { return GetField<int>(DataConst.IsHot); }
            set { SetField(DataConst.IsHot, value); }
        }

        //是否特价
        [DataField("IsPromote", Required = false, Descrip = "是否特价")]
        public int IsPromote
        {
            get { return GetField<int>(DataConst.IsPromote); }
            set { SetField(DataConst.IsPromote, value); }
        }

        //颜色属性
        [DataField("Color", MaxLength = 50, Required = false, Descrip = "颜色属性")]
        public string Color
        {
            get { return GetField<string>(DataConst.Color); }
            set { SetField(DataConst.Color, value); }
        }

        //是否主打
        [DataField("IsMain", Required = false, Descrip = "是否主打")]
        public int IsMain
        {
            get { return GetField<int>(DataConst.IsMain); }
            set { SetField(DataConst.IsMain, value); }
        }

        //是否免费
        [DataField("IsFree", Required = false, Descrip = "是否免费")]
        public int IsFree
        {
            get { return GetField<int>(DataConst.IsFree); }
            set { SetField(DataConst.IsFree, value); }
        }

        //颜色分组
        [DataField("ColorGroup", Required = false, Descrip = "颜色分组")]
        public Guid ColorGroup
        {
            // ColorGroup is a Guid, so it is read with GetFieldGuid like the other id columns.
            get { return GetFieldGuid(DataConst.ColorGroup); }
            set { SetField(DataConst.ColorGroup, value); }
        }

        //下载地址
        [DataField("Download", Required = false, Descrip = "下载地址")]
        public string Download
        {
            get { return GetField<string>(DataConst.Download); }
            set { SetField(DataConst.Download, value); }
        }

        //扩展字段1
        [DataField("P1", Required = false, Descrip = "扩展字段1")]
        public string P1
        {
            // P1 to P5 are optional string columns, and each is stored under a DataConst key of
            // the same name.
            get { return GetField<string>(DataConst.P1); }
            set { SetField(DataConst.P1, value); }
        }

        //扩展字段2
        [DataField("P2", Required = false, Descrip = "扩展字段2")]
        public string P2
        {
            get { return GetField<string>(DataConst.P2); }
            set { SetField(DataConst.P2, value); }
        }

        //扩展字段3
        [DataField("P3", Required = false, Descrip = "扩展字段3")]
        public string P3
        {
            get { return GetField<string>(DataConst.P3); }
            set { SetField(DataConst.P3, value); }
        }

        //扩展字段4
        [DataField("P4", Required = false, Descrip = "扩展字段4")]
        public string P4
        {
            get { return GetField<string>(DataConst.P4); }
            set { SetField(DataConst.P4, value); }
        }

        //扩展字段5
        [DataField("P5", Required = false, Descrip = "扩展字段5")]
        public string P5
        {
            get { return GetField<string>(DataConst.P5); }
            set { SetField(DataConst.P5, value); }
        }
        #endregion

        #region 附加属性
        //产品分类名称
        [DataField("Name",  TableName ="ProductClass")]
        public string ProductClassName
        {
            // This property and the next two name columns of the ProductClass table through the
            // TableName argument. ProductClassName maps the column Name under the key
            // DataConst.ProductClassName, so its property name, key and column all differ.
            get { return GetField<string>(DataConst.ProductClassName); }
            set { SetField(DataConst.ProductClassName, value); }
        }

        //产品类型Id
        [DataField("ProductTypeId", TableName = "ProductClass")]
        public Guid ProductTypeId
        {
            // ProductTypeId is a column of the ProductClass row, not of Product, so in this class
            // it exists only as a joined column.
            get { return GetFieldGuid(DataConst.ProductTypeId); }
            set { SetField(DataConst.ProductTypeId, value); }
        }

        //产品分类文件名
        [DataField("FileName", TableName = "ProductClass")]
        public string ProductClassFileName
        {
            get { return GetField<string>(DataConst.ProductClassFileName); }
            set { SetField(DataConst.ProductClassFileName, value); }
        }
        #endregion

        #region 关联关系
        /// <summary>
        /// Declares an inner join from Product to ProductClass on Product.ProductClassId =
        /// ProductClass.Id. A product whose class id has no matching ProductClass row therefore
        /// drops out of any query that uses this join.
        /// </summary>
        [RelationReflect("Product", "ProductClass", JoinType = TableJoinType.InnerJoin)]
        [RelationField("ProductClassId", "Id")]
        public string Relationship_1
        {
            // Builds the same join condition as text, resolving both table names through
            // AppConfig.GetRealTableName on every read. If they resolve to A and B, the result is
            // " [A].[ProductClassId]=[B].[Id]", with a leading space and bracket-quoted names. The
            // property has no setter.
            get { return " [" + AppConfig.GetRealTableName(AppConfig.ProductTable) + "].[ProductClassId]=[" + AppConfig.GetRealTableName(AppConfig.ProductClassTable) + "].[Id]"; }
        }

        #endregion
    }
}
