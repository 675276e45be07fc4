/*
 * Deletes one file from the GpsFileInfo file store and reports the outcome as a bool. It returns
 * false for a null or empty name, or when the store throws, and true otherwise.
 */
using System;
using Raldatro.GpsModel;
using Raldatro.Framework.FileStore;
using Raldatro.LocationService.Infrastructure;


namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    /// <summary>
    /// 删除图片的业务处理
    /// </summary>
    public class DeletePicBll
    {
        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="fileName">文件名</param>
        public bool DeletePic(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return false;
            IFileStoreFactory lg = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            IFileStore itemFileStore = lg.CreateFileStore<GpsFileInfo>();
            try
            {

                itemFileStore.Delete(fileName);
                return true;
            }
            catch (Exception)
            {
                // Any exception from the store is swallowed, so callers see only false and not the
                // reason.
                return false;
            }

        }

    }
}
