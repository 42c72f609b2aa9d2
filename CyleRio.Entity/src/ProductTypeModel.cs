/*
 * Maps the product type table. The constructor sets the key and the resolved table name, and each
 * property keeps its value in the base class under a DataConst key, with Id read as a Guid and the
 * other properties read through GetField<T>.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    [DataTable("ProductType")]
    public class ProductTypeModel : Entitybase<ProductTypeModel>
    {
        public ProductTypeModel()
        {
            this.PrimaryKey = "Id";
            // TableName comes from AppConfig.GetRealTableName, while the DataTable attribute keeps
            // the literal ProductType.
            this.TableName = AppConfig.GetRealTableName("ProductType");
        }

        #region override method
        protected override ProductTypeModel This { get { return this; } }
        #endregion

        #region 属性
        //Id
        [KeyField("Id", KeyType = UniqueType.Auto)]
        public Guid Id
        {
            get { return GetFieldGuid(DataConst.ID); }
            set { SetField(DataConst.ID, value); }
        }

        //站点Id
        [DataField("SiteId", Required = false, Descrip = "站点Id")]
        public int SiteId
        {
            get { return GetField<int>(DataConst.SiteId); }
            set { SetField(DataConst.SiteId, value); }
        }

        //产品类型
        [DataField("TypeName", Required = false, Descrip = "产品类型", MaxLength = 50)]
        public string TypeName
        {
            get { return GetField<string>(DataConst.TypeName); }
            set { SetField(DataConst.TypeName, value); }
        }

        //排序
        [DataField("Sort", Required = false, Descrip = "排序")]
        public int Sort
        {
            // Sort is an optional int, and this class does not check it for duplicates or gaps.
            get { return GetField<int>(DataConst.Sort); }
            set { SetField(DataConst.Sort, value); }
        }
        #endregion
    }
}
