using System;
using System.Collections.Generic;
using CyleRio.Entity;

namespace CyleRio.BLL
{
    /// <summary>
    /// 友情链接
    /// </summary>
    public class FriendLinkBLL : BaseBLL<FriendLinkModel>
    {
        public List<FriendLinkModel> GetList(int pageSize, int pageIndex, ref int recordCount, string filter, string order)
        {
            return new FriendLinkModel().GetList(pageSize, pageIndex, out recordCount, filter, order);
        }

        /// <summary>
        /// Deletes the links of a comma-separated list of Ids.
        /// </summary>
        public void DeleteAll(string ids)
        {
            foreach (string id in ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                Delete(new Guid(id));
        }

        /// <summary>
        /// Sets the audit state (0 not audited, 1 enabled, 2 frozen).
        /// </summary>
        public void Audit(Guid id, int auditState)
        {
            FriendLinkModel model = GetModel(id);
            model.AuditState = auditState;
            Update(model);
        }
    }
}
