using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CyleRio.Cache;
using CyleRio.Entity;
using CyleRio.Library;
using Grove.ORM;

namespace CyleRio.BLL
{
    /// <summary>
    /// 文件管理
    /// </summary>
    public class FileManagerBLL : BaseBLL<FileManagerModel>
    {
        public List<FileManagerModel> GetList(int pageSize, int pageIndex, ref int recordCount, string filter)
        {
            return base.GetList(pageSize, pageIndex, out recordCount, filter);
        }

        /// <summary>
        /// Deletes the row and its file.
        /// </summary>
        public override void Delete(Guid id)
        {
            FileManagerModel model = GetModel(id);
            if (model == null)
                return;
            string file = Common.GetMapPath(model.Path);
            if (File.Exists(file))
                File.Delete(file);
            base.Delete(id);
        }

        /// <summary>
        /// Deletes the current site's rows of the files that are marked deleted.
        /// </summary>
        public void DeleteHasDelete()
        {
            new FileManagerModel().DeleteWhere("IsDelete = " + SqlMarker.Create(DbType.Int32, 1) + " AND SiteId = " + SqlMarker.Create(DbType.Int32, CompanyCache.Instance.CurrentSiteId));
        }
    }
}
