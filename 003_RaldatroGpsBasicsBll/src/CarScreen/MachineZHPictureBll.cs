/*
 * Stores and serves photos attached to a vehicle mechanics document, keyed by names in the
 * document's photo dictionary. Upload saves the new file through PictureServer, deletes the file
 * previously stored under that key, records the new path and commits. DownloadPhoto turns the
 * stored names for the requested keys into URLs on a given base address.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.BetteryVConfig;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Web;

namespace Raldatro.GpsBasicsBll.CarScreen
{
    public class MachineZHPictureBll
    {
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <returns></returns>
        public ApiErrDto Upload(string vco, ParametFileData file, Guid id)
        {

            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFactory.CreateVehiclesMechanicsDocument();
            var UpFile = rep.Load(id);

            // A missing document is reported as an upload error before any file is written.
            if(UpFile == null)
            {
                return ApiErrDto.UploadFileError;
            }

            var pictureServer = new PictureServer();
            string path = "";
            if (file != null)
            {
                path = pictureServer.SaveUserPic<GpsModel.MechanicsDocument.VehiclesMechanicsDocument>(file.FileData, file.FileName);
                string value = UpFile.GetPhotoDicInfo(vco);
                // The old picture is deleted only after the new one is saved, so an exception
                // while saving leaves the existing photo in place. An empty value means nothing
                // was stored under this key yet.
                if (value != "") {
                    pictureServer.DeleteUserPic<GpsModel.MechanicsDocument.VehiclesMechanicsDocument>(value);
                }
                UpFile.SetPhotoDicInfo(vco,path);
                rep.Update(UpFile);
                // Success requires the commit to report at least one affected row.
                return repFactory.GetUnitOfWork().Commit() > 0 ? ApiErrDto.Success : ApiErrDto.UploadFileError;
            }
            else
            {
                return ApiErrDto.UploadFileError;
            }
        }

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <returns></returns>
        public List<DeviceTypeExtendDto> DownloadPhoto(Guid id,string login_url,string[] keys)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFactory.CreateVehiclesMechanicsDocument();
            var list = new List<DeviceTypeExtendDto>();
            var UpFile = rep.Load(id);
            if(UpFile != null)
            {
                // A document with no dictionary, or keys with no stored value, are skipped, so the
                // result can be shorter than keys or empty.
                if(UpFile.PhotoDic != null)
                {
                    foreach (var key in keys)
                    {
                        var vlStr = UpFile.GetPhotoDicInfo(key);
                        if (!string.IsNullOrEmpty(vlStr))
                        {
                            // The URL points at the page method that serves the picture by its
                            // stored file name.
                            var url = string.Format("{0}/GetDataService.aspx?method=RaldatroGetPic&fileName={1}", login_url, vlStr);
                            list.Add(new DeviceTypeExtendDto() { Key = key, Value = url });
                        }
                    }
                }
            }
            return list;
        }
    }
}
