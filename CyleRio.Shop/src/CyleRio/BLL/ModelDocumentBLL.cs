using CyleRio.Entity;

namespace CyleRio.BLL
{
    public class ModelDocumentBLL : BaseBLL<ModelDocumentModel>
    {
        /// <summary>
        /// One by its number within a site, with the name of its class.
        /// </summary>
        public ModelDocumentModel GetModel(int sid, int siteId)
        {
            ModelDocumentModel document = GetModelBySId(sid, siteId);
            if (document != null)
                document.ModelClassName = new ModelClassBLL().GetModel(document.ModelClassId)?.Name;
            return document;
        }
    }
}
