/*
 * Gives WebPageModel the data operations of BaseBLL, adding none of its own.
 */
using CyleRio.Entity;

namespace CyleRio.BLL
{
    public class WebPageBLL : BaseBLL<WebPageModel>
    {
    }
}
