/*
 * Maps the Region table, where each row refers to another row by ParentId and also carries a
 * ParentPath string. Unlike the product entities, its Id is an int read through GetField<int>, and
 * none of its fields has a Descrip.
 */
using Grove.ORM;

namespace CyleRio.Entity
{
    [DataTable("Region")]
    public class RegionModel :Entitybase<RegionModel>
    {
        public RegionModel()
        {
            this.PrimaryKey = "Id";
            this.TableName = AppConfig.GetRealTableName("Region");
        }

        #region override method
        protected override RegionModel This { get { return this; } }
        #endregion

        #region 属性
        //Id
        [KeyField("Id",KeyType=UniqueType.Auto)]
        public int Id
        {
            // The key is an int marked UniqueType.Auto, so regions are identified by integers
            // rather than by the Guid ids of the product entities.
            get { return GetField<int>(DataConst.ID); }
            set { SetField(DataConst.ID, value); }
        }

        //父级Id
        [DataField("ParentId",Required=false)]
        public int ParentId
        {
            // Nothing here checks that ParentId names an existing region or that it differs from
            // Id.
            get { return GetField<int>(DataConst.ParentId); }
            set { SetField(DataConst.ParentId, value); }
        }

        //父级路径
        [DataField("ParentPath", Required = false, MaxLength = 50)]
        public string ParentPath
        {
            get { return GetField<string>(DataConst.ParentPath); }
            set { SetField(DataConst.ParentPath, value); }
        }

        //地区中文名称
        [DataField("CnName", Required = false, MaxLength = 100)]
        public string CnName
        {
            get { return GetField<string>(DataConst.CnName); }
            set { SetField(DataConst.CnName, value); }
        }

        //地区英文名称
        [DataField("EnName", Required = false, MaxLength = 100)]
        public string EnName
        {
            get { return GetField<string>(DataConst.EnName); }
            set { SetField(DataConst.EnName, value); }
        }

        //地区类型
        [DataField("RegionType", Required = false)]
        public int RegionType
        {
            // RegionType is an int code whose values are not defined in this class.
            get { return GetField<int>(DataConst.RegionType); }
            set { SetField(DataConst.RegionType, value); }
        }

        #endregion
    }
}
