/*
 * Names site configuration settings, grouped by prefix: email, registration, statistics and
 * display options.
 */
#region
#endregion
namespace CyleRio.Entity {
    /// <summary>
    /// 网站配置枚举，注意里面的顺序不要修改
    /// </summary>
    public enum ConfigurationEnum {
        /// <summary>
        /// Values are implicit: Email_FromAddress is 0, each later member adds one, ending at 15.
        /// </summary>
        Email_FromAddress,

        Email_FromName,

        Email_SmtpHost,

        Email_SmtpPort,

        Email_UserName,

        Email_Password,

        Email_EnableSsl,

        Register_Info,

        Register_Content,

        Stat_OpenCounter,

        Config_ProductSmallPic,

        Config_ProductThumbnailPic,

        Config_GlobalStatic,

        Config_LinkWord,

        Config_MessageAudit,

        Config_SidebarWidth
    }
}
