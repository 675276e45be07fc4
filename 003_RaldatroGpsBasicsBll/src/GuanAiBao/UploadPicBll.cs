/*
 * Saves an uploaded file's bytes to the GpsFileInfo file store and returns a FileDto describing
 * it, or null when no data is given. The stored name is Token.GenerateStringID, an underscore, the
 * current UTC tick count and the original extension.
 */
using Raldatro.LocationService.Dtos.FileStoreDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using RaldatroKit.Lib.StrLib;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    /// <summary>
    /// 上传临时图片到mongo（后期如有变动，直接在此修改）
    /// </summary>
    public class UploadPicBll
    {
        public LocationService.Dtos.FileStoreDtos.FileDto UploadPic(ParametFileData data)
        {
            if (data == null)
                return null;
            var fileName = data.FileName;
            var type = fileName.Substring(fileName.LastIndexOf("."));
            var upFileName = Token.GenerateStringID() + "_" + DateTime.UtcNow.Ticks + type;

            var fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var fileStore = fileStoreFactory.CreateFileStore<GpsFileInfo>();

            fileStore.Save(upFileName, data.FileData, 0, data.FileData.Length);
            var dto = new FileDto();
            // The file is saved even when it is empty. Only a non-empty file fills fileName and
            // UploadDate, so an empty upload returns a FileDto with those fields unset.
            if (data.FileData.Length != 0)
            {
                dto.fileName = upFileName;
                dto.UploadDate = DateTime.UtcNow.GetTime(); 
            }
            return dto != null ? dto : null;
        }
    }
}
