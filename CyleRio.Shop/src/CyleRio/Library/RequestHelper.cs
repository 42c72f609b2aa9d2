using System;
using System.Web;

namespace CyleRio.Library
{
    public static class RequestHelper
    {
        /// <summary>
        /// The request value of a key as a Guid; Guid.Empty when it is missing or no Guid.
        /// </summary>
        public static Guid GetGuid(string key)
        {
            Guid value;
            return Guid.TryParse(HttpContext.Current.Request[key], out value) ? value : Guid.Empty;
        }
    }
}
