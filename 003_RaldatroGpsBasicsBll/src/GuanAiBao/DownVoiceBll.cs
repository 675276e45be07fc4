/*
 * Returns a voice recording's bytes from the GpsVoiceList file store, or null when the name is
 * null or nothing is found. The store is created for the given addTime, so the result depends on
 * both the file name and that time.
 */
using System;
using Raldatro.GpsModel;
using Raldatro.Framework.FileStore;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.MultiMedia;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    /// <summary>
    /// 处理下载语音的业务
    /// </summary>
    public class DownVoiceBll
    {
        /// <summary>
        /// 处理下载语音的业务
        /// </summary>
        /// <param name="fileName">语音文件名</param>
        /// <param name="addTime">添加时间</param>
        public byte[] DownVoice(string fileName, DateTime addTime)
        {
            if (fileName == null)
                return null;
            IFileStoreFactory lg = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            // CreateFileStoreToTime selects the store from addTime, so the same file name under
            // another time resolves through a different store instance.
            IFileStore itemFileStore = lg.CreateFileStoreToTime<GpsVoiceList>(addTime);
            byte[] data = itemFileStore.Get(fileName); 
            if (data == null)
                return null;
            return data;

        }

    }
}
