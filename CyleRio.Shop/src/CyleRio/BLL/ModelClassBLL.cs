using CyleRio.Entity;

namespace CyleRio.BLL
{
    public class ModelClassBLL : BaseBLL<ModelClassModel>
    {
        /// <summary>
        /// One by its number within a site.
        /// </summary>
        public ModelClassModel GetModel(int sid, int siteId)
        {
            return GetModelBySId(sid, siteId);
        }
    }
}
