/*
 * Serves picture bytes from one of two file stores. An advertisement picture name takes
 * precedence, and the generic GpsFileInfo store is used only when that name is empty. Whatever the
 * store returns is passed back directly, including null.
 */
using Raldatro.GpsModel;
using Raldatro.Framework.FileStore;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.Advertisings;
using Raldatro.GpsModel.MultiMedia;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    /// <summary>
    /// 下载图片业务处理
    /// </summary>
    public class DownloadPicBll
    {
        /// <summary>
        /// 获取图片的方法
        /// </summary>
        /// <param name="fileName">图片的名字</param>
        /// <param name="PicName">广告图片的名字</param>
        public byte[] DownloadPic(string PicName,string fileName)
        {
            IFileStoreFactory lg = ServiceLocator.Instance.GetService<IFileStoreFactory>();

            // When both names are given, PicName wins and fileName is ignored.
            if (!string.IsNullOrEmpty(PicName))
            {
                IFileStore pictureAdvertisementFileStore = lg.CreateFileStore<PictureAdvertisement>();
                byte[] image = pictureAdvertisementFileStore.Get(PicName);
                return image;
            }
            else
            {
                // This branch is reached whenever PicName is null or empty, whatever fileName
                // holds.
                IFileStore itemFileStore = lg.CreateFileStore<GpsFileInfo>();
                byte[] data = itemFileStore.Get(fileName);
                return data;
            }


            

        }
    }
}
