/*
 * Saves and deletes uploaded files through the go file store from IFileStoreFactory, and builds a
 * saved file's address by prefixing the FileServerUrl app setting to the name the store returns.
 */
using System;
using System.Configuration;
using Raldatro.Framework.FileStore;
using Raldatro.LocationService.Dtos.Utils;
using Raldatro.LocationService.Infrastructure;
namespace Raldatro.GpsBasicsBll.Utils
{
    /// <summary>
    /// 文件服务器
    /// </summary>
    public class FileServerBll
    {
        /// <summary>
        /// 文件保存
        /// </summary>
        /// <param name="data">文件流</param>
        /// <param name="UpFileName">文件名称</param>
        /// <returns></returns>
        public RaldatroFileSaveDto SaveGoFile(byte[] data, string UpFileName)
        {
            var fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            IFileStore fileStore = fileStoreFactory.CreateGoFileStore("");
            // Extension is the text after the last dot, e.g. "a.b.png" gives "png"; with no dot
            // LastIndexOf returns -1, so the whole name is used.
            var extname = UpFileName.Substring(UpFileName.LastIndexOf(".") + 1);
            // Save returns the stored name, which the DTO uses as FileName, while UpFileName is
            // only echoed back.
            string fileName = fileStore.Save(extname, data, 0, data.Length);
            string domain = ConfigurationManager.AppSettings["FileServerUrl"];
            Framework.Log.Logger.Error("文件上传:" + fileName + ",路径:" + domain);
            // Src is domain and fileName joined with no separator added.
            return new RaldatroFileSaveDto
            {
                Domain = domain,
                FileName = fileName,
                Src =domain + fileName,
                UpFileName = UpFileName
            };
        }
        /// <summary>
        /// 文件删除
        /// </summary>
        /// <param name="FileName">文件名称</param>
        public void  DeleteGoFile(string FileName)
        {
            var fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            IFileStore fileStore = fileStoreFactory.CreateGoFileStore("");
            // Pass the FileName that SaveGoFile returned, not the uploaded name.
            fileStore.Delete(FileName);
        }
    }
}
