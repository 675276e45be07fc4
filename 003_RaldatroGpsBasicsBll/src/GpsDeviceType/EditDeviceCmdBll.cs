/*
 * Overwrites one device type's command file with the given data, writing UTF-8 to
 * CmdCfg/CmdType_{MacType}/{MacTypeId}.txt under the web application root. Any exception,
 * including an unknown id or a missing folder, makes it return false.
 */
using System;
using System.IO;
using System.Linq;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    public class EditDeviceCmdBll
    {
        #region 编辑设备指令
        /// <summary>
        /// 编辑设备指令
        /// </summary>
        /// <param name="id">设备型号ID</param>
        /// <returns></returns>
        public bool EditDeviceCmd(string id,string data)
        {
            try
            {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = factory.CreateGpsDeviceType();
                var device = repository.Query().FirstOrDefault(c => c.Id == id);
                //编辑的文件路径
                string webFiles = Path.Combine(System.Web.HttpRuntime.AppDomainAppPath, "CmdCfg");
                // The CmdType_ folder must already exist, because File.WriteAllText creates or
                // replaces only the file; GetDeviceCmdBll is what creates that folder.
                string filePath = Path.Combine(webFiles, "CmdType_" + device.MacType);
                //编辑的文件名称
                string fileName = Path.Combine(filePath, device.MacTypeId + ".txt");
                // 写到磁盘文件
                File.WriteAllText(fileName, data, System.Text.Encoding.GetEncoding("UTF-8"));
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }
        #endregion
    }
}
