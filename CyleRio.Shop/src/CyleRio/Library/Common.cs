using System;
using System.IO;
using System.Web;

namespace CyleRio.Library
{
    public static class Common
    {
        /// <summary>
        /// The file path of a virtual path ("~/..."): through the request's server, else below the
        /// application's base folder.
        /// </summary>
        public static string GetMapPath(string path)
        {
            if (HttpContext.Current != null)
                return HttpContext.Current.Server.MapPath(path);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('~', '/'));
        }
    }
}
