/*
 * Returns the trimmed text of a device type's command file,
 * CmdCfg/CmdType_{MacType}/{MacTypeId}.txt under the web application root. If the folder or the
 * file is missing, it creates them first. The first call for a new type therefore leaves an empty
 * file on disk and returns an empty string. EditDeviceCmdBll later writes to that same path.
 */
using System.IO;
using System.Linq;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    public class GetDeviceCmdBll
    {
        public string EditDeviceCmd(string id)
        {
            var msg = "";
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsDeviceType();
            var device = repository.Query().FirstOrDefault(c => c.Id == id);
            //查询的设备所在的文件路径
            string webFiles = System.Web.HttpRuntime.AppDomainAppPath + "CmdCfg";
            string filePath = Path.Combine(webFiles, "CmdType_" + device.MacType);
            //编辑的文件名称
            string fileName = Path.Combine(filePath, device.MacTypeId + ".txt");
            //判断目录是否存在
            if (Directory.Exists(filePath))
            {
                //判断文件是否存在
                if (File.Exists(fileName))
                {
                    msg = File.ReadAllText(fileName, System.Text.Encoding.Default).Trim();
                }
                else
                {
                    // FileMode.CreateNew makes a zero-length file, and the stream is disposed at
                    // once so the reads below can open it.
                    new FileStream(fileName, FileMode.CreateNew).Dispose();
                    //  读取txt文件
                    msg = File.ReadAllText(fileName, System.Text.Encoding.Default).Trim();
                    msg = File.ReadAllText(fileName).Trim();
                }
            }
            else
            {
                Directory.CreateDirectory(filePath);
                new FileStream(fileName, FileMode.CreateNew).Dispose();
                //  读取txt文件
                msg = File.ReadAllText(fileName, System.Text.Encoding.Default).Trim();
                msg = File.ReadAllText(fileName).Trim();
            }
            return msg;
        }
    }
}
