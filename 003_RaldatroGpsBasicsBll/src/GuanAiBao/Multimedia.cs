/*
 * Stores voice data in a file store chosen by time and queues file or text entries on a device's
 * command record. The InsertVoice overloads save the bytes through SaveVoice and then call Insert.
 * Insert takes the record that CommandSend.LoadOrAdd gives for the device, appends an entry,
 * updates it and commits the unit of work, returning the commit result. OutputStream writes bytes
 * to the current HTTP response.
 */
using Raldatro.GpsModel.Cmd;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Web;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    /// <summary>
    /// 保存到mongo中
    /// </summary>
    public class Multimedia
    {
        /// <summary>
        ///保存语音的方法
        /// </summary>
        public int InsertVoice(string macid, byte[] data, string filename)
        {
            var time = DateTime.UtcNow;
            // Empty data skips storage and queues the caller's filename unchanged; otherwise the
            // queued name is the generated store name. In both cases the entry is queued with
            // SendCmdType.Image.
            if (data.Length != 0)
            {
                filename = SaveVoice(data, filename, time);
            }
            return Insert(macid, filename, SendCmdType.Image, time);
        }
        /// <summary>
        /// 保存语音文件到mongo方法
        /// </summary>
        public string SaveVoice(byte[] data, string filename, DateTime time)
        {
            var fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            // The extension keeps its dot, so "a.amr" is saved as a new GUID followed by ".amr". A
            // filename without a dot makes LastIndexOf return -1, and Substring then throws.
            var type = filename.Substring(filename.LastIndexOf("."));//文件类型截取
            var mongoFileName = string.Format("{0}{1}", Guid.NewGuid(), type);//主键
            // The store is picked from time, and InsertVoice passes the same UtcNow value that it
            // stamps on the queued entry.
            fileStoreFactory.CreateFileStoreToTime<GpsModel.MultiMedia.GpsVoiceList>(time).Save(mongoFileName, data, 0, data.Length);
            return mongoFileName;
        }

        /// <summary>
        ///保存语音的方法
        /// </summary>
        public int InsertVoice(string macid, GpsModel.Responses.ParametFileData file)
        {
            var time = DateTime.UtcNow;
            if (file != null)
            {
                // Unlike the byte-array overload, this one keeps the file's own FileName both in
                // storage and in the queue.
                SaveVoice(file, time);
            }
            // A null file queues nothing and reports zero rows.
            return file == null ? 0 : Insert(macid, file.FileName, SendCmdType.Image, time);
        }
        /// <summary>
        /// 保存语音文件到mongo方法
        /// </summary>
        public void SaveVoice(GpsModel.Responses.ParametFileData file, DateTime time)
        {
            var fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            fileStoreFactory.CreateFileStoreToTime<GpsModel.MultiMedia.GpsVoiceList>(time).Save(file.FileName, file.FileData, 0, file.FileData.Length);
        }
        /// <summary>
        /// 插入一条文字类型的消息到消息队列中
        /// </summary>
        /// <param name="macid">mac地址</param>
        /// <param name="content">消息</param>
        /// <param name="time">时间类型</param>
        /// <returns>返回插入的行数</returns>
        public int InsertText(string macid, string content, DateTime time)
        {
            return Insert(macid, content, SendCmdType.Text, time);
        }
        private int Insert(string macid, string content, SendCmdType type, DateTime time)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var equipmentCommand = repositoryFactory.CreateEquipmentCmdQueue();
            var repository = new Command.CommandSend();
            // The record returned for macid has the entry appended to its Files and is passed to
            // Update before Commit. The value that Commit returns becomes the method's result.
            var workOrderCmd = repository.LoadOrAdd(macid);
            workOrderCmd.Files.Add(new FileOrTextCmdInfo()
            {
                CmdType = type,
                FileName = content,
                Time = time
            });
            equipmentCommand.Update(workOrderCmd);
            return repositoryFactory.GetUnitOfWork().Commit();
        }
        /// <summary>
        ///输出文件流
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="fileByte">文件字节流</param>
        /// <param name="ContentType">文件类型 image/jpeg 配置文件 application/x-ms-download 词典文件 text/plain  audio/mp3 </param>
        /// <param name="attachment">文件以附件的形式在网页中显示如:"attachment;"</param>
        public void OutputStream(string fileName, byte[] fileByte, string ContentType, string attachment = "")
        {
            // This needs a current HTTP context. The attachment text is prefixed exactly as given,
            // so "attachment;" gives "attachment;filename= name", keeping the space after the
            // equals sign.
            HttpContext.Current.Response.AppendHeader("Content-Disposition", attachment + "filename= " + fileName);
            HttpContext.Current.Response.ContentType = ContentType;
            HttpContext.Current.Response.OutputStream.Write(fileByte, 0, fileByte.Length);
        }
    }
}
