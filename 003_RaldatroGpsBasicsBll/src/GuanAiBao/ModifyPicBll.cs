/*
 * Stores uploaded picture bytes in the GpsFileInfo file store and returns a FileDto holding the
 * name the store generated and an upload time. The original file name is used only to take its
 * extension. The result is null only when no file data is passed.
 */
using System;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.FileStoreDtos;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    /// <summary>
    /// 处理修改图片的业务
    /// </summary>
    public class ModifyPicBll
    {

        /// <summary>
        /// 返回Url
        /// </summary>
        /// <param name="fileName">图片名称</param>
        /// <param name="fileData">图片对象</param>
        public FileDto ModifyPic(string fileName, ParametFileData fileData)
        {
            if (fileData == null) return null;
            IFileStoreFactory lg = ServiceLocator.Instance.GetService<IFileStoreFactory>();

            IFileStore itemFileStore = lg.CreateFileStore<GpsFileInfo>();

            // The extension is taken after the last dot, without the dot: "photo.png" gives "png".
            // A name with no dot gives the whole name, because LastIndexOf returns -1 and
            // Substring then starts at 0.
            string itype = fileName.Substring(fileName.LastIndexOf(".") + 1);//目标文件扩展名

            // Save receives the extension and returns the generated name, which replaces the
            // caller's fileName. The bytes are saved even when the array is empty.
            fileName = itemFileStore.Save(itype, fileData.FileData, 0, fileData.FileData.Length);//产生的图片名称
            FileDto fileDto = new FileDto();

            // For empty data the DTO is returned with no name or date set.
            if (fileData.FileData.Length != 0)
            {

                fileDto.fileName = fileName;
                fileDto.UploadDate = Extend.GetTime(DateTime.UtcNow);

            }

            if (fileDto != null)
                return fileDto;
            else
                return null;



        }
    }
}
