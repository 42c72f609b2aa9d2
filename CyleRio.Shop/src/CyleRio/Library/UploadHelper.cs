using System;
using System.Data;
using System.IO;
using System.Web.UI.WebControls;
using CyleRio.Entity;
using Grove.ORM;

namespace CyleRio.Library
{
    /// <summary>
    /// Files uploaded to a site's folder, each recorded in FileManager under its virtual path.
    /// </summary>
    public static class UploadHelper
    {
        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".gif", ".png", ".bmp" };

        /// <summary>
        /// Saves an image as userRoot + fileUrl and records it; a file that is not an image sets
        /// the error and saves nothing.
        /// </summary>
        public static void UploadImage(string userName, string userRoot, string fileUrl, FileUpload fileUpload, ref string error, int siteId)
        {
            string ext = Path.GetExtension(fileUpload.PostedFile.FileName).ToLower();
            if (Array.IndexOf(ImageExtensions, ext) < 0)
            {
                error = "Not an image file: " + fileUpload.PostedFile.FileName;
                return;
            }
            string file = Common.GetMapPath(userRoot + fileUrl);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            fileUpload.PostedFile.SaveAs(file);
            new FileManagerModel
            {
                Path = userRoot + fileUrl,
                Size = fileUpload.PostedFile.ContentLength,
                Ext = ext,
                CreateMan = userName,
                CreateDate = DateTime.Now,
                UploadMethod = 0,
                SiteId = siteId
            }.Insert();
        }

        /// <summary>
        /// Removes the file and marks its FileManager row deleted.
        /// </summary>
        public static void DeleteFile(string userRoot, string path, int siteId)
        {
            string file = Common.GetMapPath(userRoot + path);
            if (File.Exists(file))
                File.Delete(file);
            FileManagerModel model = new FileManagerModel().GetModelByWhere("Path = " + SqlMarker.Create(DbType.String, userRoot + path) + " AND SiteId = " + SqlMarker.Create(DbType.Int32, siteId));
            if (model != null)
            {
                model.IsDelete = 1;
                model.Update();
            }
        }
    }
}
