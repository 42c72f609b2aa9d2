/*
 * Maps one row of the company table to an object whose properties hold a company's contact
 * details, address, audit and service state, and the settings of its web site such as banner,
 * template, theme, language, and header and footer content. No property stores a value itself:
 * each getter calls GetField and each setter calls SetField on the Entitybase base with a column
 * name string, so values live in the base class's field store. The DataTable, KeyField and
 * DataField attributes carry the column names and declared constraints (required, length,
 * validation type) for Grove.ORM to read. The constructor sets the primary key and table name that
 * the base uses at run time.
 */
using System;
using Grove.ORM;

namespace CyleRio.Entity
{
    [DataTable("Company")]
    public class CompanyModel : Entitybase<CompanyModel>
    {
        /// <summary>
        /// Runs on every new instance, so the object is bound to its key column and table name
        /// before any field is read or written through the base.
        /// </summary>
        public CompanyModel()
        {
            // The key name must match the column string used by the Id property below, because
            // both refer to the same field "Id".
            base.PrimaryKey = "Id";
            // The table name is resolved through AppConfig.GetRealTableName at construction rather
            // than taken from the DataTable attribute, so the name used at run time is whatever
            // that call returns for "Company".
            base.TableName = AppConfig.GetRealTableName("Company");
        }
        /// <summary>
        /// Hands the generic base a reference typed as CompanyModel, so base members declared over
        /// the type parameter can return or work on the derived object without a cast.
        /// </summary>
        protected override CompanyModel This
        {
            get { return this; }
        }

        /// <summary>
        /// 属性 - Id
        /// </summary>
        [KeyField("Id", KeyType = Grove.ORM.UniqueType.Nonunique)]
        public int Id
        {
            // The value is read as Int32 from the field store under the same key string that the
            // constructor sets as PrimaryKey.
            get { return GetField<Int32>("Id");  }
            set { SetField("Id", value); }
        }
        /// <summary>
        /// 属性 - 用户名
        /// </summary>
        [DataField("UserName", Required = true, Descrip = "用户名", MaxLength = 20, VType = ValidType.IsUserName)]
        public string UserName
        {
            // The attribute marks this column as required, limits it to 20 characters and names
            // the IsUserName validation type; whether these rules are checked depends on how
            // Grove.ORM uses the attribute.
            get { return GetField<String>("UserName");  }
            set { SetField("UserName", value); }
        }
        /// <summary>
        /// 属性 - 联系人
        /// </summary>
        [DataField("ContactMan", Required = true, Descrip = "联系人", MaxLength = 20, VType = ValidType.None)]
        public string ContactMan
        {
            get { return GetField<String>("ContactMan");  }
            set { SetField("ContactMan", value); }
        }   
        /// <summary>
        /// 属性 - 电话
        /// </summary>
        [DataField("Tel", Descrip = "电话号码", MaxLength = 30)]
        public string Tel
        {
            get { return GetField<String>("Tel");  }
            set { SetField("Tel", value); }
        } 
        /// <summary>
        /// 属性 - 传真
        /// </summary>
        [DataField("Fax", Descrip = "传真", MaxLength = 30)]
        public string Fax
        {
            get { return GetField<String>("Fax");  }
            set { SetField("Fax", value); }
        }   
         /// <summary>
        /// 属性 - 手机
        /// </summary>
        [DataField("Mobile", Required = true, Descrip = "手机", MaxLength = 15, VType = ValidType.IsMobile)]
        public string Mobile
        {
            // Declared as required, at most 15 characters, with the IsMobile validation type,
            // while Tel and Fax above carry only a 30-character limit and no validation type.
            get { return GetField<String>("Mobile");  }
            set { SetField("Mobile", value); }
        }    
        /// <summary>
        /// 属性 - 省份
        /// </summary>
        [DataField("ProvinceId", Required = false, Descrip = "省份")]
        public int ProvinceId
        {
            // ProvinceId, CityId and IndustryId are stored as int identifiers, not names; Required
            // = false only states that the column need not be supplied.
            get { return GetField<Int32>("ProvinceId");  }
            set { SetField("ProvinceId", value); }
        }    
        /// <summary>
        /// 属性 - 城市
        /// </summary>
        [DataField("CityId", Required = false, Descrip = "城市")]
        public int CityId
        {
            get { return GetField<Int32>("CityId");  }
            set { SetField("CityId", value); }
        }    
        /// <summary>
        /// 属性 - 街道地址
        /// </summary>
        [DataField("Address", Required = false, Descrip = "街道地址", MaxLength = 100, VType = ValidType.None)]
        public string Address
        {
            get { return GetField<String>("Address");  }
            set { SetField("Address", value); }
        }     
        /// <summary>
        /// 属性 - 电子邮件
        /// </summary>
        [DataField("Email", Required = true, Descrip = "电子邮件", MaxLength = 50, VType = ValidType.IsEmail)]
        public string Email
        {
            // Declared as required, with the IsEmail validation type and a 50-character limit.
            get { return GetField<String>("Email");  }
            set { SetField("Email", value); }
        }  
        /// <summary>
        /// 属性 - 邮政编码
        /// </summary>
        [DataField("ZipCode", Required = false, Descrip = "邮政编码", MaxLength = 10, VType = ValidType.IsPostalcode)]
        public string ZipCode
        {
            get { return GetField<String>("ZipCode");  }
            set { SetField("ZipCode", value); }
        }    
        /// <summary>
        /// 属性 - 网站地址
        /// </summary>
        [DataField("Url", Required = false, Descrip = "网站地址", MaxLength = 100, VType = ValidType.None)]
        public string Url
        {
            get { return GetField<String>("Url");  }
            set { SetField("Url", value); }
        }   
        /// <summary>
        /// 属性 - QQ
        /// </summary>
        [DataField("qq", Required = false, Descrip = "QQ", MaxLength = 20, VType = ValidType.None)]
        public string QQ
        {
            get { return GetField<String>("QQ");  }
            set { SetField("QQ", value); }
        }   
        /// <summary>
        /// 属性 - MSN
        /// </summary>
        [DataField("MSN", Required = false, Descrip = "MSN", MaxLength = 50, VType = ValidType.None)]
        public string MSN
        {
            get { return GetField<String>("MSN");  }
            set { SetField("MSN", value); }
        }       
        /// <summary>
        /// 属性 - 公司名称
        /// </summary>
        [DataField("Company", Required = true, Descrip = "公司名称", MaxLength = 50, VType = ValidType.None)]
        public string Company
        {
            // Holds the company name; the column is declared required and at most 50 characters.
            get { return GetField<String>("Company");  }
            set { SetField("Company", value); }
        } 
         /// <summary>
        /// 属性 - 主营行业
        /// </summary>
        [DataField("IndustryId", Required = false, Descrip = "主营行业")]
        public int IndustryId
        {
            get { return GetField<Int32>("IndustryId");  }
            set { SetField("IndustryId", value); }
        }    
        /// <summary>
        /// 属性 - 公司介绍
        /// </summary>
        [DataField("Introduce", Required = true, Descrip = "公司介绍", MinLength = 20, VType = ValidType.None)]
        public string Introduce
        {
            // The only field in this class that declares a minimum length (20) and no maximum, so
            // text shorter than 20 characters breaks the declared rule while long text is not
            // limited by the attribute.
            get { return GetField<String>("Introduce");  }
            set { SetField("Introduce", value); }
        }
        /// <summary>
        /// 属性 - 审核状态
        /// </summary>
        [DataField("AuditState", Descrip = "审核状态")]
        public int AuditState
        {
            // The audit state is kept as a plain int; the meaning of each value is not defined in
            // this class.
            get { return GetField<Int32>("AuditState");  }
            set { SetField("AuditState", value); }
        }    
         /// <summary>
        /// 属性 - 创建时间
        /// </summary>
        [DataField("CreateDate", Descrip = "创建时间")]
        public DateTime CreateDate
        {
            // DateTime is a value type, so the getter always yields a DateTime even for a row
            // whose date was never set; what GetField returns in that case is decided by the base.
            get { return GetField<DateTime>("CreateDate");  }
            set { SetField("CreateDate", value); }
        }  
        /// <summary>
        /// 属性 - 网站banner（新）
        /// </summary>
        [DataField("Banner", VType = ValidType.None, MaxLength = 50)]
        public string Banner
        {
            get { return GetField<String>("Banner");  }
            set { SetField("Banner", value); }
        }     
        /// <summary>
        /// 属性 - 网站模版（新）
        /// </summary>
        [DataField("Template")]
        public string Template
        {
            // Template declares only its column name, with no description, length limit or
            // validation type.
            get { return GetField<String>("Template");  }
            set { SetField("Template", value); }
        }     
        /// <summary>
        /// 属性 - 网站名称（新）
        /// </summary>
        [DataField("SiteName", Descrip = "网站名称", VType = ValidType.None)]
        public string SiteName
        {
            get { return GetField<String>("SiteName");  }
            set { SetField("SiteName", value); }
        }        
        /// <summary>
        /// 属性 - 网站关键字（新）
        /// </summary>
        [DataField("SiteKeyWords", Descrip = "网站全局关键字", VType = ValidType.None)]
        public string SiteKeyWords
        {
            get { return GetField<String>("SiteKeyWords");  }
            set { SetField("SiteKeyWords", value); }
        }    
        /// <summary>
        /// 属性 - 网站描述（新）
        /// </summary>
        [DataField("SiteDescription", Descrip = "网站全局描述", VType = ValidType.None)]
        public string SiteDescription
        {
            get { return GetField<String>("SiteDescription");  }
            set { SetField("SiteDescription", value); }
        }    
        /// <summary>
        /// 属性 - icp备案号（新）
        /// </summary>
        [DataField("ICP", Descrip = "ICP备案号", VType = ValidType.None, MaxLength = 20)]
        public string ICP
        {
            get { return GetField<String>("ICP");  }
            set { SetField("ICP", value); }
        }    
        /// <summary>
        /// 属性 - 域名
        /// </summary>
        [DataField("Host", Descrip = "域名", VType = ValidType.None, MaxLength = 100)]
        public string Host
        {
            get { return GetField<String>("Host");  }
            set { SetField("Host", value); }
        }        
        /// <summary>
        /// 属性 - 站点使用语言
        /// </summary>
        [DataField("Language", Descrip = "所选语言", VType = ValidType.None, MaxLength = 50)]
        public string Language
        {
            get { return GetField<String>("Language");  }
            set { SetField("Language", value); }
        } 
        /// <summary>
        /// 属性 - 服务期限
        /// </summary>
        [DataField("ServiceDate", Descrip = "服务期限")]
        public DateTime ServiceDate
        {
            // Stored as a DateTime in the same field store as CreateDate; how it is compared with
            // the current time is not part of this class.
            get { return GetField<DateTime>("ServiceDate");  }
            set { SetField("ServiceDate", value); }
        } 
        /// <summary>
        /// 属性 - 网站尾部信息
        /// </summary>
        [DataField("FootContent", Descrip = "网站尾部信息", VType = ValidType.None)]
        public string FootContent
        {
            get { return GetField<String>("FootContent");  }
            set { SetField("FootContent", value); }
        }      
        /// <summary>
        /// 属性 - 第三方统计代码
        /// </summary>
        [DataField("Statistic", Required = false, Descrip = "第三方统计代码段", MaxLength = 1000, VType = ValidType.None)]
        public string Statistic
        {
            // The third-party statistics snippet has the largest declared limit in this class,
            // 1000 characters, while HeadContent, FootContent and the site text fields declare no
            // length limit at all.
            get { return GetField<String>("Statistic");  }
            set { SetField("Statistic", value); }
        }
        /// <summary>
        /// 属性 - 网站头部内容
        /// </summary>
        [DataField("HeadContent", Descrip = "头部区域内容", VType = ValidType.None)]
        public string HeadContent
        {
            get { return GetField<String>("HeadContent");  }
            set { SetField("HeadContent", value); }
        }    
        /// <summary>
        /// 属性 - 是否显示title
        /// </summary>
        [DataField("IsShowTitle")]
        public int IsShowTitle
        {
            // IsShowTitle, Mode and IsUrlRewrite hold switch or mode choices as int rather than
            // bool, so any other integer can also be stored.
            get { return GetField<Int32>("IsShowTitle");  }
            set { SetField("IsShowTitle", value); }
        }    
        /// <summary>
        /// 属性 - 站点模式（简单/复杂）
        /// </summary>
        [DataField("Mode", Descrip = "站点模式（简单/复杂，0表示简单，1表示复杂）")]
        public int Mode
        {
            // Per the attribute description, 0 selects the simple site mode and 1 selects the
            // complex one.
            get { return GetField<Int32>("Mode");  }
            set { SetField("Mode", value); }
        }    
        /// <summary>
        /// 属性 - 是否开启URL重写
        /// </summary>
        [DataField("IsUrlRewrite", Descrip = "是否开启URL重写,0未开启，1开启")]
        public int IsUrlRewrite
        {
            // Per the attribute description, 0 means URL rewriting is off and 1 means it is on.
            get { return GetField<Int32>("IsUrlRewrite");  }
            set { SetField("IsUrlRewrite", value); }
        }    

        /// <summary>
        /// 属性 - 主题样式
        /// </summary>
        [DataField("ThemeCss", Descrip = "主题样式", VType = ValidType.None)]
        public string ThemeCss
        {
            get { return GetField<String>("ThemeCss");  }
            set { SetField("ThemeCss", value); }
        }
        /// <summary>
        /// 属性 - banner宽度
        /// </summary>
        [DataField("BannerWidth", Descrip = "banner宽度")]
        public int BannerWidth
        {
            // BannerWidth and BannerHeight are plain int values next to the Banner string; no unit
            // or range is declared.
            get { return GetField<Int32>("BannerWidth");  }
            set { SetField("BannerWidth", value); }
        }
        /// <summary>
        /// 属性 - banner高度
        /// </summary>
        [DataField("BannerHeight", Descrip = "banner高度")]
        public int BannerHeight
        {
            get { return GetField<Int32>("BannerHeight");  }
            set { SetField("BannerHeight", value); }
        }
    }
}
