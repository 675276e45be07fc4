/*
 * Replaces the advertisement picture and link on a user's sort configuration. The uploaded bytes
 * are saved to the file store under a new Guid name that keeps the original extension. The old
 * picture is then deleted, and the configuration is updated and committed.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class SetQRCodeAdvertiseBll
    {
        public bool SetAdvertise(Guid loginId, ParametFileData picture, string aDurl)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //创建仓库
            var accRep = repFactory.CreateGpsUserSortConfig();
            var configBll = new GpsUserSortConfigBll();
            var model = configBll.LoadOrAdd(loginId);
            //文件保存路径
            string path = "";
            if (picture != null)
            {
                path = SaveUserPic(picture.FileData, picture.FileName);
            }
            else
            {
                // Without a picture nothing is saved or committed, and the link is not changed
                // either.
                return false;
            }
            //图片路径更新
            if (model.PicName != path && path != "")
            {
                DeleteUserPic(model.PicName);
                model.AdvertisementUrl = aDurl;
                model.PicName = path;
            }
            accRep.Update(model);

            return repFactory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="data"></param>
        /// <param name="UpFileName"></param>
        /// <returns></returns>
        private string SaveUserPic(byte[] data, string UpFileName)
        {
            var repFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var fileStore = repFactory.CreateFileStore<GpsUserSortConfig>();
            // The extension is taken from the last dot, so "car.photo.png" gives ".png". A name
            // without a dot makes LastIndexOf return -1, and Substring throws.
            var FileExtension = UpFileName.Substring(UpFileName.LastIndexOf("."));
            var path = string.Format("{0}{1}", Guid.NewGuid(), FileExtension);
            fileStore.Save(path, data, 0, data.Length);
            return path;
        }

        /// <summary>
        /// 删除原先图片
        /// </summary>
        /// <param name="userPic"></param>
        /// <returns></returns>
        private bool DeleteUserPic(string userPic)
        {
            var repFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var fileStore = repFactory.CreateFileStore<GpsUserSortConfig>();
            // Always reports true; any failure shows only as an exception from Delete.
            fileStore.Delete(userPic);
            return true;
        }
    }
}
