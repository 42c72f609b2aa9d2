using CyleRio.Entity;

namespace CyleRio.BLL
{
    public class ProductBLL : BaseBLL<ProductModel>
    {
        /// <summary>
        /// One by its number within a site.
        /// </summary>
        public ProductModel GetModel(int sid, int siteId)
        {
            return GetModelBySId(sid, siteId);
        }
    }
}
