/*
 * Returns a download URL for the first file in a platform-specific command folder under the
 * application's base directory. The folder path doubles as the URL path, so the file must also be
 * served at that path by the web host.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using System.IO;
using System.Web;
using System;

namespace Raldatro.Application.Api.Cmd
{
    /// <summary>
    /// 获取命令下载地址
    /// </summary>
    [VerifyAuth(false)]
    public class GetCommandDownloadAddress : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetCommandDownloadAddress;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // Android is the default; only the exact, case-sensitive value "ios" of the
            // "plateform" parameter switches folders.
            string resultParam = "CmdCfg/AppCmdFile/android"; //定义文件路径 CmdCfg/AppCmdFile/android  
            string platform = GetParameters("plateform");
            if (platform == "ios")
                resultParam = "CmdCfg/AppCmdFile/ios";
            DirectoryInfo d = new DirectoryInfo("strPath");
            string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, resultParam);
            // Creating a missing folder means a fresh deployment yields an empty file list and an
            // empty address, not an error.
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }

            // 将路径string类型转换为DirectoryInfo类型
            DirectoryInfo di = new DirectoryInfo(strPath);
            // GetFiles does not guarantee any order, so with several files the one chosen is not
            // fixed.
            FileInfo[] infos = di.GetFiles();
            // 取路径下第一个文件名称，并加上请求的协议头
            string address = "";
            if (infos.Length != 0)
                address = infos[0].Name;
            return Response.Success(new { perAddress = string.IsNullOrEmpty(address) ? "" : string.Format("{0}://{1}", HttpContext.Current.Request.Url.Scheme, HttpContext.Current.Request.Url.Host + ":" + HttpContext.Current.Request.Url.Port.ToString() + "/" + resultParam + "/" + address) });
        }
    }
}
