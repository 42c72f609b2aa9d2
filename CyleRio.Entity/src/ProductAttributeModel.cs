/*
 * Maps one product attribute row for the Grove ORM. The class attributes name the table and its
 * columns, and the constructor sets the key and the runtime table name. No property keeps its own
 * backing field: each getter and setter passes a column-name string to the Entitybase base, so all
 * values live in the base class, keyed by those strings. Each attribute is tied to a site and a
 * product type by SiteId and ProductTypeId.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    [DataTable("ProductAttribute")]
    public class ProductAttributeModel : Entitybase<ProductAttributeModel>
    {
	public ProductAttributeModel()
	{
		// This key name must match the KeyField attribute on Id below, which declares the key as a
		// Guid.
		this.PrimaryKey="Id";
        // The table name is resolved through AppConfig from the same logical name that the
        // DataTable attribute gives, not read from the attribute.
        this.TableName =AppConfig.GetRealTableName("ProductAttribute");
	}

    /// <summary>
    /// Returns the instance typed as ProductAttributeModel, so the generic base can hand back the
    /// concrete type.
    /// </summary>
    protected override ProductAttributeModel This
    {
        get{return this;}
    }
    
    #region Properties

        [KeyField("Id", KeyType=UniqueType.Guid)]
        public Guid Id 
		{
		    get
		    { 
			    // Guid columns are read through GetFieldGuid and other types through GetField<T>.
			    // The string key must match the one the setter writes, or reads and writes go to
			    // different fields.
			    return base.GetFieldGuid("Id"); 
		    } 
		    set
		    {
			    base.SetField("Id", value); 
		    } 
		}

        [DataField("SiteId", Required = false, Descrip = "站点Id")]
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

        [DataField("ProductTypeId", Required = false, Descrip = "类型")]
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

        [DataField("AttributeName", Required = false, Descrip = "属性名称", MaxLength = 50, VType = ValidType.Normal)]
        public string AttributeName 
		{
		    get
		    { 
			    return base.GetField<string>("AttributeName") ; 
		    } 
		    set
		    {
			    base.SetField("AttributeName", value); 
		    } 
		}

        /// <summary>
        /// The Descrip text defines the codes: 0 is manual entry, 1 is selection from a list, and 2
        /// is a radio button.
        /// </summary>
        [DataField("Type", Required = false, Descrip = "0，为手工输入；1，为选择输入；2，单选框")]
        public int Type 
		{
		    get
		    { 
			    return base.GetField<int>("Type") ; 
		    } 
		    set
		    {
			    base.SetField("Type", value); 
		    } 
		}

        /// <summary>
        /// MaxLength caps the value at 16 characters, much shorter than the 50 allowed for
        /// AttributeName.
        /// </summary>
        [DataField("AttributeValue", Required = false, Descrip = "值", MaxLength = 16, VType = ValidType.Normal)]
        public string AttributeValue 
		{
		    get
		    { 
			    return base.GetField<string>("AttributeValue") ; 
		    } 
		    set
		    {
			    base.SetField("AttributeValue", value); 
		    } 
		}

        /// <summary>
        /// Stored as an int flag for whether the attribute is searchable, not as a bool.
        /// </summary>
        [DataField("IsSearch", Required = false, Descrip = "是否可搜索")]
        public int IsSearch 
		{
		    get
		    { 
			    return base.GetField<int>("IsSearch") ; 
		    } 
		    set
		    {
			    base.SetField("IsSearch", value); 
		    } 
		}

        [DataField("Sort", Required = false, Descrip = "排序")]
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

    #endregion

    }
}
