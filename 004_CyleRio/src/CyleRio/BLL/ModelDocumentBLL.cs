using CyleRio.Entity;

namespace CyleRio.BLL
{
    public class ModelDocumentBLL : BaseBLL<ModelDocumentModel>
    {
        /// <summary>
        /// One by its number within a site.
        /// </summary>
        public ModelDocumentModel GetModel(int sid, int siteId)
        {
            return GetModelBySId(sid, siteId);
        }
    }
}
