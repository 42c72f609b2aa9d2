using System;
using System.Collections.Generic;
using System.Data;
using Grove.ORM;

namespace CyleRio.BLL
{
    /// <summary>
    /// 业务逻辑基类: what every business class does with its model's table.
    /// </summary>
    public abstract class BaseBLL<T> where T : Entitybase<T>, new()
    {
        public T GetModel(Guid id)
        {
            return new T().GetModel(id);
        }

        /// <summary>
        /// A page of the rows of a condition (pageSize 0: all rows) and their count.
        /// </summary>
        public List<T> GetList(int pageSize, int pageIndex, out int recordCount, string filter)
        {
            return new T().GetList(pageSize, pageIndex, out recordCount, filter, null);
        }

        public void Add(T model)
        {
            model.Insert();
        }

        public void Update(T model)
        {
            model.Update();
        }

        public virtual void Delete(Guid id)
        {
            new T().Delete(id);
        }

        /// <summary>
        /// One row by its number (SId) within a site.
        /// </summary>
        protected T GetModelBySId(object sid, int siteId)
        {
            DbType type = sid is string ? DbType.String : DbType.Int32;
            return new T().GetModelByWhere("SId = " + SqlMarker.Create(type, sid) + " AND SiteId = " + SqlMarker.Create(DbType.Int32, siteId));
        }
    }
}
