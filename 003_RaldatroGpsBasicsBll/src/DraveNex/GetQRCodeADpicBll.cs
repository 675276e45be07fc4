using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 获取商户二维码广告图片
    /// </summary>
    public class GetQRCodeADpicBll
    {
        /// <summary>
        /// SetQRCodeAdvertiseBll保存的图片数据；没有该文件时为null
        /// </summary>
        public byte[] GetQRCodeAD(string picName)
        {
            if (string.IsNullOrEmpty(picName))
                return null;
            var fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var fileStore = fileStoreFactory.CreateFileStore<GpsUserSortConfig>();
            return fileStore.Get(picName);
        }
    }
}
