/*
 * Saves an uploaded multimedia file under a newly generated name in the file store for the current
 * UTC time. It returns that name together with the upload time. The client's file name contributes
 * only its extension.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.MultiMedia;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Dtos.FileStoreDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq.Expressions;

namespace Raldatro.GpsBasicsBll.Multimedia
{
    /// <summary>
    /// 多媒体上传
    /// </summary>
    public class MultiMediaUploadBll
    {
        /// <summary>
        /// 多媒体文件保存
        /// </summary>
        /// <param name="fileData"></param>
        /// <returns></returns>
        public FileDto MultiMediaUpload(ParametFileData fileData)
        {
            if (fileData == null)
                return null;
            string extendname = fileData.FileName;
            // Everything from the last dot onward is kept as the extension, so "clip.v2.mp4" gives
            // ".mp4", and a name with no dot gives an empty extension.
            int dotIndex = extendname.LastIndexOf(".");
            string extension = dotIndex >= 0 ? extendname.Substring(dotIndex) : "";
            // The stored name is a generated id, "_", the current UTC ticks and the extension; the
            // client's base name is not reused.
            string fileName = RaldatroKit.Lib.StrLib.Token.GenerateStringID() + "_" + DateTime.UtcNow.Ticks.ToString() + extension;
            var factory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var store = factory.CreateFileStoreToTime<GpsFileInfo>(DateTime.UtcNow);
            // The whole byte array is written before its length is checked.
            store.Save(fileName, fileData.FileData, 0, fileData.FileData.Length);

            FileDto data = new FileDto();
            // An empty payload has still been saved, yet the returned DTO then carries no file
            // name and no upload date.
            if (fileData.FileData.Length != 0)
            {
                data.fileName = fileName;
                data.UploadDate =LocationService.Infrastructure.Extend.GetTime(DateTime.UtcNow);
            }

            if (data != null)
                return data;
            return null;
        }
    }
}
