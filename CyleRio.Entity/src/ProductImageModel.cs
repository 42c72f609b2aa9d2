/*
 * Maps one product image row for the Grove ORM. Each row points to its product through ProductId
 * and stores an image URL, a description and three size variants. The constructor sets the Guid
 * key and the AppConfig-resolved table name. Every property reads and writes the Entitybase field
 * store through its column-name string.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    /// <summary>
    /// model 对应数据表： ProductImage
    /// </summary>
    [DataTable("ProductImage")]
    public class ProductImageModel : Entitybase<ProductImageModel>
    {
	public ProductImageModel()
	{
		// Agrees with the KeyField attribute on Id, which marks the key as a Guid.
		this.PrimaryKey="Id";
        // The table name is looked up through AppConfig rather than taken from the DataTable
        // attribute.
        this.TableName =AppConfig.GetRealTableName("ProductImage");
	}

    /// <summary>
    /// Gives the generic base this object typed as ProductImageModel.
    /// </summary>
    protected override ProductImageModel This
    {
        get{return this;}
    }
    
    #region Properties

        [KeyField("Id", KeyType=UniqueType.Guid)]
        public Guid Id 
		{
		    get
		    { 
			    return base.GetFieldGuid("Id"); 
		    } 
		    set
		    {
			    base.SetField("Id", value); 
		    } 
		}

        /// <summary>
        /// The owning product's Guid, read with GetFieldGuid like every Guid column here.
        /// </summary>
        [DataField("ProductId", Required = false,Descrip = "产品ID")]
        public Guid ProductId
		{
		    get
		    { 
                return base.GetFieldGuid("ProductId"); 
		    } 
		    set
		    {
			    base.SetField("ProductId", value); 
		    } 
		}

        /// <summary>
        /// Only ImgUrl is validated as a Url; the Big, Small and Thumbnail paths use Normal
        /// validation with the same 255-character limit.
        /// </summary>
        [DataField("ImgUrl", Required = false, Descrip = "产品图片路径", MaxLength = 255, VType = ValidType.Url)]
        public string ImgUrl 
		{
		    get
		    { 
			    return base.GetField<string>("ImgUrl") ; 
		    } 
		    set
		    {
			    base.SetField("ImgUrl", value); 
		    } 
		}

        /// <summary>
        /// The LetterNum validation type and the 64-character cap apply to the description.
        /// </summary>
        [DataField("ImgDescription", Required = false, Descrip = "图片描述", MaxLength = 64, VType = ValidType.LetterNum)]
        public string ImgDescription 
		{
		    get
		    { 
			    return base.GetField<string>("ImgDescription") ; 
		    } 
		    set
		    {
			    base.SetField("ImgDescription", value); 
		    } 
		}

        [DataField("CreateDate", Required = false, Descrip = "创建时间")]
        public DateTime CreateDate 
		{
		    get
		    { 
			    return base.GetField<DateTime>("CreateDate") ; 
		    } 
		    set
		    {
			    base.SetField("CreateDate", value); 
		    } 
		}

        [DataField("Big", Required = false, Descrip = "大图路径", MaxLength = 255, VType = ValidType.Normal)]
        public string Big 
		{
		    get
		    { 
			    return base.GetField<string>("Big") ; 
		    } 
		    set
		    {
			    base.SetField("Big", value); 
		    } 
		}

        [DataField("Small", Required = false, Descrip = "小图路径", MaxLength = 255, VType = ValidType.Normal)]
        public string Small 
		{
		    get
		    { 
			    return base.GetField<string>("Small") ; 
		    } 
		    set
		    {
			    base.SetField("Small", value); 
		    } 
		}

        [DataField("Thumbnail", Required = false, Descrip = "缩略图路径", MaxLength = 255, VType = ValidType.Normal)]
        public string Thumbnail 
		{
		    get
		    { 
			    return base.GetField<string>("Thumbnail") ; 
		    } 
		    set
		    {
			    base.SetField("Thumbnail", value); 
		    } 
		}

    #endregion

    }
}
