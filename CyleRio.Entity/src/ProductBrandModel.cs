/*
 * Maps one product brand row for the Grove ORM, following the same pattern as the other entity
 * models. The DataTable and DataField attributes describe the columns and their length and
 * validation limits. The constructor fixes the key column and resolves the table name through
 * AppConfig. Every property reads and writes through the Entitybase field store using its column
 * name as the key. Brands belong to a site and, through ProductTypeId, to a product type.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    [DataTable("ProductBrand")]
    public class ProductBrandModel : Entitybase<ProductBrandModel>
    {
	public ProductBrandModel()
	{
		// Must agree with the KeyField attribute on Id, which marks the key as a Guid.
		this.PrimaryKey="Id";
        // The runtime table name comes from AppConfig and not from the DataTable attribute.
        this.TableName =AppConfig.GetRealTableName("ProductBrand");
	}

    /// <summary>
    /// Gives the generic base a reference to this object typed as ProductBrandModel.
    /// </summary>
    protected override ProductBrandModel This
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

        [DataField("SiteId", Required = false)]
        public int SiteId 
		{
		    get
		    { 
			    return base.GetField<int>("SiteId") ; 
		    } 
		    set
		    {
			    base.SetField("SiteId", value); 
		    } 
		}

        /// <summary>
        /// Name and NameExt share the same 60-character limit and Normal validation.
        /// </summary>
        [DataField("Name", Required = false, MaxLength = 60, VType = ValidType.Normal)]
        public string Name 
		{
		    get
		    { 
			    return base.GetField<string>("Name") ; 
		    } 
		    set
		    {
			    base.SetField("Name", value); 
		    } 
		}

        [DataField("NameExt", Required = false, MaxLength = 60, VType = ValidType.Normal)]
        public string NameExt 
		{
		    get
		    { 
			    return base.GetField<string>("NameExt") ; 
		    } 
		    set
		    {
			    base.SetField("NameExt", value); 
		    } 
		}

        [DataField("Logo", Required = false, MaxLength = 80, VType = ValidType.Normal)]
        public string Logo 
		{
		    get
		    { 
			    return base.GetField<string>("Logo") ; 
		    } 
		    set
		    {
			    base.SetField("Logo", value); 
		    } 
		}

        /// <summary>
        /// Describe has a MaxLength of only 16, so longer brand descriptions would exceed the
        /// declared limit.
        /// </summary>
        [DataField("Describe", Required = false, MaxLength = 16, VType = ValidType.Normal)]
        public string Describe 
		{
		    get
		    { 
			    return base.GetField<string>("Describe") ; 
		    } 
		    set
		    {
			    base.SetField("Describe", value); 
		    } 
		}

        /// <summary>
        /// Url allows 255 characters but, unlike the other text columns, declares no VType.
        /// </summary>
        [DataField("Url", MaxLength = 255, Required = false)]
        public string Url 
		{
		    get
		    { 
			    return base.GetField<string>("Url") ; 
		    } 
		    set
		    {
			    base.SetField("Url", value); 
		    } 
		}

        [DataField("Sort", Required = false)]
        public int Sort 
		{
		    get
		    { 
			    return base.GetField<int>("Sort") ; 
		    } 
		    set
		    {
			    base.SetField("Sort", value); 
		    } 
		}

        /// <summary>
        /// IsShow is an int flag rather than a bool, like IsSearch on attributes.
        /// </summary>
        [DataField("IsShow", Required = false)]
        public int IsShow 
		{
		    get
		    { 
			    return base.GetField<int>("IsShow") ; 
		    } 
		    set
		    {
			    base.SetField("IsShow", value); 
		    } 
		}

        /// <summary>
        /// Links the brand to a product type by Guid, read through GetFieldGuid as the key is.
        /// </summary>
        [DataField("ProductTypeId", Required = false, Descrip = "产品类型")]
        public Guid ProductTypeId 
		{
		    get
		    { 
			    return base.GetFieldGuid("ProductTypeId"); 
		    } 
		    set
		    {
			    base.SetField("ProductTypeId", value); 
		    } 
		}

    #endregion

    }
}
