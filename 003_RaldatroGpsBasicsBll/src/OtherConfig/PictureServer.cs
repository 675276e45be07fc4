using Raldatro.GpsModel;
using Raldatro.GpsModel.MechanicsDocument;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.OtherConfig
{
    /// <summary>
    /// 图片的保存、删除与读取：每种业务数据一个文件库（IFileStoreFactory.CreateFileStore&lt;T&gt;）
    /// </summary>
    public class PictureServer
    {
        /// <summary>
        /// 保存到T的文件库，返回保存的文件名（新的Guid加上原文件的扩展名）
        /// </summary>
        public string SaveUserPic<T>(byte[] data, string upFileName)
        {
            int dot = upFileName == null ? -1 : upFileName.LastIndexOf(".");
            string name = System.Guid.NewGuid().ToString() + (dot < 0 ? "" : upFileName.Substring(dot));
            Store<T>().Save(name, data, 0, data.Length);
            return name;
        }

        /// <summary>
        /// 从T的文件库删除；没有该文件时为false
        /// </summary>
        public bool DeleteUserPic<T>(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            return Store<T>().Delete(name);
        }

        /// <summary>机械档案（车屏）图片；没有时为null</summary>
        public byte[] MachineZHPhoto(string fileName)
        {
            return Get<VehiclesMechanicsDocument>(fileName);
        }

        /// <summary>保险信息照片；没有时为null</summary>
        public byte[] PolicyPhoto(string fileName)
        {
            return Get<VehiclePolicy>(fileName);
        }

        /// <summary>安全档案图片；没有时为null</summary>
        public byte[] SafetyFilePicture(string fileName)
        {
            return Get<SafetyFile>(fileName);
        }

        private static byte[] Get<T>(string fileName)
        {
            return string.IsNullOrEmpty(fileName) ? null : Store<T>().Get(fileName);
        }

        private static Raldatro.Framework.FileStore.IFileStore Store<T>()
        {
            return ServiceLocator.Instance.GetService<IFileStoreFactory>().CreateFileStore<T>();
        }
    }
}
