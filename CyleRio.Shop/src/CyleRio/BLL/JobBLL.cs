using CyleRio.Entity;

namespace CyleRio.BLL
{
    public class JobBLL : BaseBLL<JobModel>
    {
        /// <summary>
        /// One by its number within a site.
        /// </summary>
        public JobModel GetModel(int sid, int siteId)
        {
            return GetModelBySId(sid, siteId);
        }
    }
}
