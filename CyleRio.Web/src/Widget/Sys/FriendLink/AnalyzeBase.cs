/*
 * Loads the current site's friend link records into listModelFriendLink when ShowInfo runs,
 * filtering through FriendLinkBLL.GetList.
 */
namespace CyleRio.Web.Widget.Sys.FriendLink
{
    using CyleRio.BLL;
    using CyleRio.Cache;
    using CyleRio.Entity;
    using System.Collections.Generic;

    public class AnalyzeBase : WidgetBase
    {
        private FriendLinkBLL friendLinkBll = new FriendLinkBLL();
        public List<FriendLinkModel> listModelFriendLink = new List<FriendLinkModel>();

        public AnalyzeBase()
        {
        }

        public override void ShowInfo()
        {
            // The filter joins fixed pieces, the real table name from AppConfig.GetRealTableName
            // and SiteId appended as text; GetList writes the total count into the inherited
            // nAllCount.
            string where = NativeRuntime.NativeLoader.DecodeString("QQB1AGQAaQB0AFMAdABhAHQAZQA9ADEA") + NativeRuntime.NativeLoader.DecodeString("IABhAG4AZAAgAA==") + AppConfig.GetRealTableName(NativeRuntime.NativeLoader.DecodeString("RgByAGkAZQBuAGQATABpAG4AawA=")) + NativeRuntime.NativeLoader.DecodeString("LgBTAGkAdABlAEkAZAA9AA==") + this.SiteId;
            this.listModelFriendLink = this.friendLinkBll.GetList(0, 0, out this.nAllCount, where);
        }
    }
}
