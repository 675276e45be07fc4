/*
 * Fetches stored voice files for a device. DownVoice returns one as Base64. DownFile writes it
 * under the web app's CheTToutPut folder, runs ffmpeg.exe on it, and returns an HTTP URL to the
 * mp3.
 */
using System;
using System.IO;
using System.Web;

using System.Diagnostics;


using System.Data.Linq;
using System.Data.Common;
using Raldatro.GpsModel;

using Raldatro.GpsModel;
using Raldatro.GpsModel.MultiMedia;

using Raldatro.LocationService.Infrastructure;

using Raldatro.GpsBasicsBll.Account;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Authe;

using Raldatro.LocationService.Dtos.report;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    public class DownVoiceBaseBll
    {
        public string DownVoice(string fileName, DateTime addTime)
        {
            // A null name returns null, while a missing stored file returns "". Callers can tell
            // the two cases apart.
            if (fileName == null)
                return null;
            IFileStoreFactory fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            // The file store is picked by addTime, so the caller must pass the time the voice was
            // added.
            var voiceApp = fileStoreFactory.CreateFileStoreToTime<GpsVoiceList>(addTime);
            var backBytes = voiceApp.Get(fileName);
            if (backBytes == null)
                return "";
            return Convert.ToBase64String(backBytes);
        }
        public string DownFile(string fileName, DateTime addTime, string url)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IFileStoreFactory fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var voiceApp = fileStoreFactory.CreateFileStoreToTime<GpsVoiceList>(addTime);
            // The bytes are fetched before the mp3 cache is checked. If the stored file is
            // missing, "" is returned even when an mp3 already exists.
            var backBytes = voiceApp.Get(fileName);
            if (backBytes == null)
                return "";
            var applicationPath = @"" + HttpRuntime.AppDomainAppPath + @"\CheTToutPut";
            // The mp3 name is the part before the first dot. For example, "a.b.amr" becomes
            // "a.mp3".
            string name = string.Format("{0}.mp3", fileName.Split('.')[0]);
            var fileInfo = string.Format(@"{0}\mp3\{1}", applicationPath, name);
            var retUrl = string.Format(@"http://{0}/CheTToutPut/mp3/{1}", url, name);
            var outFileInfo = string.Format(@"{0}\amr\{1}", applicationPath, fileName);
            // Rejects any fileName whose resolved path leaves the mp3 or amr folder, such as one
            // containing "..\".
            if (!IsInFolder(string.Format(@"{0}\mp3", applicationPath), fileInfo)
                || !IsInFolder(string.Format(@"{0}\amr", applicationPath), outFileInfo))
                return "";
            // An mp3 that already exists is reused, and nothing is written or converted.
            if (File.Exists(fileInfo))
            {
                return retUrl;
            }
            else
            {
                var fi = Path.GetDirectoryName(outFileInfo);
                if (!Directory.Exists(fi))
                {
                    Directory.CreateDirectory(fi);
                }
                // Writes the raw bytes to the amr folder, overwriting any earlier copy, as
                // ffmpeg's input.
                using (FileStream fs = File.Create(outFileInfo))
                {
                    fs.Write(backBytes, 0, backBytes.Length);
                    fs.Close();
                }
                // Cmd waits for ffmpeg to exit, so conversion has ended before the URL is
                // returned.
                ConvertToAmr(applicationPath, outFileInfo, fileInfo);
                return retUrl;
            }

        }

        /// <summary>
        /// Adds a trailing separator to the base so that "...\mp3x\f" does not pass for "...\mp3".
        /// The comparison ignores case.
        /// </summary>
        private static bool IsInFolder(string baseDir, string path)
        {
            var root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }



        /// <summary>
        /// Runs ffmpeg from the application folder. It reads fileName and writes targetFilName,
        /// overwriting it (-y), at 8000 Hz, 12.2k bitrate, mono.
        /// </summary>
        public void ConvertToAmr(string applicationPath, string fileName, string targetFilName)
        {

            string exePath = applicationPath + "\\ffmpeg.exe";
            string arguments = "-y -i \"" + fileName + "\" -ar 8000 -ab 12.2k -ac 1 \"" + targetFilName + "\"";
            Cmd(exePath, arguments);
        }

        /// <summary>
        /// Starts the process with no shell and no window and blocks until it exits. Any exception
        /// is caught and dropped, so the method returns normally either way.
        /// </summary>
        void Cmd(string exePath, string arguments)
        {
            try
            {
                //声明一个Process类进程变量
                Process p = new Process();
                //设置要启动的应用程序
                p.StartInfo.FileName = exePath;
                p.StartInfo.Arguments = arguments;
                //是否使用操作系统shell启动
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;

                //启动程序
                p.Start();

                p.WaitForExit();
            }
            catch
            {

            }
        }
    }

}
