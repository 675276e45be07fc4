/*
 * Returns the bytes of an uploaded multimedia file. It refuses any name that is not a single plain
 * file name before looking it up in the file store for the given upload date.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.MultiMedia;
using Raldatro.LocationService.Infrastructure;
using System;
using System.IO;
using System.Linq.Expressions;

namespace Raldatro.GpsBasicsBll.Multimedia
{
    /// <summary>
    /// 多媒体下载
    /// </summary>
    public class MultiMediaDownBll
    {
        /// <summary>
        /// 多媒体文件下载
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="uploadDate"></param>
        /// <returns></returns>
        public byte[] MultiMediaDown(string fileName, DateTime uploadDate)
        {
            if (!IsPlainFileName(fileName))
                return null;

            var factory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            // The store is chosen by uploadDate, so the same file name is looked up in a different
            // store when a different date is passed.
            var store = factory.CreateFileStoreToTime<GpsFileInfo>(uploadDate);
            byte[] fileData = store.Get(fileName);
            // A null from the store, like a refused name, gives null to the caller.
            if(fileData!=null)
                return fileData;
            return null;
        }

        private static bool IsPlainFileName(string fileName)
        {
            // Returns false for null, empty, "." and "..", and for any character that
            // Path.GetInvalidFileNameChars reports. It also returns false when Path.GetFileName
            // would strip a directory part; for example "a/b.jpg" yields "b.jpg" and is refused.
            if (string.IsNullOrEmpty(fileName) || fileName == "." || fileName == "..")
                return false;
            if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return false;
            return Path.GetFileName(fileName) == fileName;
        }
    }
}
