using CyleRio.Entity;

namespace CyleRio.BLL
{
    public class ProductClassBLL : BaseBLL<ProductClassModel>
    {
        /// <summary>
        /// One class by its key (SId) within a site.
        /// </summary>
        public ProductClassModel GetModel(string key, int siteId)
        {
            return GetModelBySId(key, siteId);
        }
    }
}
