/*
 * Maps one product class row for the Grove ORM. Rows can form a hierarchy through ParentId and
 * ParentPath. The attributes declare the columns and their limits, and the constructor sets the
 * Guid key and looks up the table name in AppConfig. Each property reads and writes the Entitybase
 * field store by column name, so a property's getter, setter and attribute must all use the same
 * string. A class is scoped to a site and to a product type.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    [DataTable("ProductClass")]
    public class ProductClassModel : Entitybase<ProductClassModel>
    {
	public ProductClassModel()
	{
		// Matches the KeyField on Id, which declares a Guid key.
		this.PrimaryKey="Id";
        // The table name is resolved through AppConfig from the logical name "ProductClass".
        this.TableName =AppConfig.GetRealTableName("ProductClass");
	}

       /// <summary>
       /// Returns the instance typed as ProductClassModel, so the generic base works with the
       /// concrete type.
       /// </summary>
       protected override ProductClassModel This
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

        [DataField("Name", Required = false, MaxLength = 30, VType = ValidType.Normal)]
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

        /// <summary>
        /// Holds the parent's Guid, read through GetFieldGuid like the Id key itself.
        /// </summary>
        [DataField("ParentId", Required = false)]
        public Guid ParentId 
		{
		    get
		    { 
			    return base.GetFieldGuid("ParentId"); 
		    } 
		    set
		    {
			    base.SetField("ParentId", value); 
		    } 
		}

        /// <summary>
        /// ParentPath has no MaxLength or VType, unlike Name, so the attributes put no limit on its
        /// length.
        /// </summary>
        [DataField("ParentPath", Required = false)]
        public string ParentPath 
		{
		    get
		    { 
			    return base.GetField<string>("ParentPath") ; 
		    } 
		    set
		    {
			    base.SetField("ParentPath", value); 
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
        /// Explain allows 500 characters, the longest limit in this class.
        /// </summary>
        [DataField("Explain", Required = false, MaxLength = 500, VType = ValidType.Normal)]
        public string Explain 
		{
		    get
		    { 
			    return base.GetField<string>("Explain") ; 
		    } 
		    set
		    {
			    base.SetField("Explain", value); 
		    } 
		}

        [DataField("FileName", Required = false, MaxLength = 50, VType = ValidType.Normal)]
        public string FileName 
		{
		    get
		    { 
			    return base.GetField<string>("FileName") ; 
		    } 
		    set
		    {
			    base.SetField("FileName", value); 
		    } 
		}

        /// <summary>
        /// Unlike Id, this column is a string, and it has no MaxLength or VType.
        /// </summary>
        [DataField("SId", Required = false)]
        public string SId 
		{
		    get
		    { 
			    return base.GetField<string>("SId") ; 
		    } 
		    set
		    {
			    base.SetField("SId", value); 
		    } 
		}

        [DataField("GroupName", Required = false, MaxLength = 50, VType = ValidType.Normal)]
        public string GroupName 
		{
		    get
		    { 
			    return base.GetField<string>("GroupName") ; 
		    } 
		    set
		    {
			    base.SetField("GroupName", value); 
		    } 
		}

        /// <summary>
        /// Ties the class to a product type by Guid, as brands and attributes are tied.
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
