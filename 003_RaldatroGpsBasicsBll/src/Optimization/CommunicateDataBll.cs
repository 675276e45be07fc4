/*
 * Keeps communication records for each user and target in two stores: Redis lists keyed
 * "{CommunicateData type name}:{userId}:{target}", and a database news table reached through the
 * repository factory. Add, GetList, DeleteAll and Delete work only on the Redis list, while
 * GetListHis and GetHistoryMax page through database rows. DeleteSingle deletes database rows and
 * also their Redis copies, through DeleteRedisList and GetAll. Each Redis call builds a new
 * RedisPipeline, queues commands and runs them on Commit, so values gathered in callbacks exist
 * only after Commit returns. A database row is visible to a user when its UserId is Guid.Empty or
 * equals that user's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Log;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsModel.MultiMedia;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.OutputDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Raldatro.LocationService.Repositories.PersistentCache;

namespace Raldatro.GpsBasicsBll.Optimization
{
    public class CommunicateDataBll
    {
        /// <summary>
        /// Full type names serve as the name handed to RedisPipeline and RedisList and as the key
        /// prefix. Every method builds its key from Prefix with the same format, so for a given
        /// userId and target they all address one list.
        /// </summary>
        private static readonly string ConnectionString = typeof(EuipmentCmdQueueMapping).FullName;
        private static readonly string Prefix = typeof(CommunicateData).FullName;

        /// <summary>
        /// Prepending keeps the newest record at the head, and GetList returns entries in that
        /// stored order. Any exception is logged and swallowed, so the caller sees no failure; none
        /// of the other methods catch.
        /// </summary>
        public void Add(CommunicateData data)
        {
            try
            {
                var redisPipe = new RedisPipeline(ConnectionString);
                string key = string.Format("{0}:{1}:{2}", Prefix, data.UserId, data.Target);
                string value = data.ToJson();
                redisPipe.Pipeline.QueueCommand(client =>
                {
                    client.PrependItemToList(key, value);
                });
                redisPipe.Commit();
            }
            catch (System.Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public List<CommunicateData> GetList(System.Guid userId, string target)
        {
            string key = string.Format("{0}:{1}:{2}", Prefix, userId, target);
            List<CommunicateData> result = new List<CommunicateData>();
            var redisPipe = new RedisPipeline(ConnectionString);
            // The callback fills result while Commit runs, so result is only complete after the
            // Commit below. Null or empty entries are skipped rather than deserialized.
            redisPipe.Pipeline.QueueCommand(client => client.GetAllItemsFromList(key), list =>
            {
                foreach (var json in list)
                {
                    if (!string.IsNullOrEmpty(json))
                        result.Add(json.ToObject<CommunicateData>());
                }
            });
            redisPipe.Commit();
            return result;
        }

        /// <summary>
        /// 删除一个用户所有的通信记录
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool DeleteAll(System.Guid userId, string target)
        {
            string key = string.Format("{0}:{1}:{2}", Prefix, userId, target);
            var redisPipe = new RedisPipeline(ConnectionString);
            // Removes the whole key. The method returns true whatever the key held, including when
            // it did not exist.
            redisPipe.Pipeline.QueueCommand(client => client.Remove(key));
            redisPipe.Commit();
            return true;
        }

        /// <summary>
        /// 删除一个用户指定的某条通信记录
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="target"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(System.Guid userId, string target, System.Guid id)
        {
            int count = 0;
            string key = string.Format("{0}:{1}:{2}", Prefix, userId, target);
            // Matching compares deserialized Ids, but removal sends item.ToJson(), which only
            // finds an entry when re-serializing gives back the stored string. count counts queued
            // matches, not entries Redis removed, so the result is true whenever at least one
            // record with this id was read.
            var items = GetList(userId, target);
            var delItems = items.Where(row => row.Id == id).ToList();
            var redisPipe = new RedisPipeline(ConnectionString);
            foreach (var item in delItems)
            {
                redisPipe.Pipeline.QueueCommand(client => client.RemoveItemFromList(key, item.ToJson()));
                count++;
            }
            redisPipe.Commit();
            bool isSuccess = count > 0;
            return isSuccess;
        }

        /// <summary>
        /// 获取设备的历史远程操作记录（剔除其他用户操作记录）
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="macid"></param>
        /// <param name="minTime"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<CommunicateDataDto> GetListHis(System.Guid userId, string macid, System.DateTime minTime, int count)
        {
            List<CommunicateDataDto> communicateData = new List<CommunicateDataDto>();
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repoFactory.CreateNewsList();
            // The earliest `count` visible rows after minTime, oldest first; the user filter runs
            // before Take.
            var newsList = repo.Query().Where(row => row.MacId == macid && row.Addtime > minTime && (row.UserId == Guid.Empty || row.UserId == userId)).OrderBy(row => row.Addtime).Take(count).ToList();
            foreach (var news in newsList)
            {
                communicateData.Add(new CommunicateDataDto()
                {
                    Id = news.Id,
                    Addtime = news.Addtime.GetTime(),
                    Content = news.Content,
                    InfoType = news.InfoType,
                    IsUser = news.IsUser,
                    Target = news.MacId,
                    UserId = news.UserId
                });
            }
            return communicateData;
        }

        /// <summary>
        /// 获取设备历史监控信息（数据库）往前
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="macid"></param>
        /// <param name="maxTime"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<CommunicateDataDto> GetHistoryMax(System.Guid userId, string macid, System.DateTime maxTime, int count)
        {
            List<CommunicateDataDto> communicateData = new List<CommunicateDataDto>();
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repoFactory.CreateNewsList();
            // The newest `count` visible rows before maxTime, newest first; the user filter runs
            // before Take.
            var newsList = repo.Query().Where(row => row.MacId == macid && row.Addtime < maxTime && (row.UserId == Guid.Empty || row.UserId == userId)).OrderByDescending(o => o.Addtime).Take(count).ToList();
            foreach (var news in newsList)
            {
                communicateData.Add(new CommunicateDataDto()
                {
                    Id = news.Id,
                    Addtime = news.Addtime.GetTime(),
                    Content = news.Content,
                    InfoType = news.InfoType,
                    IsUser = news.IsUser,
                    Target = news.MacId,
                    UserId = news.UserId
                });
            }
            return communicateData;
        }

        /// <summary>
        /// 删除从数据库中查出的指定通信记录(数据库和Redis)
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public ApiErrDto DeleteSingle(Guid userId, HashSet<Guid> ids)
        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repoFactory.CreateNewsList();
            // Rows are fetched by id alone. Ownership is checked row by row in the loop, and a row
            // with a different non-empty UserId is left untouched.
            var newsList = repo.Query().Where(row => ids.Contains(row.Id)).ToList();
            #region 删除图片文件

            Utils.FileServerBll pServer = new Utils.FileServerBll();

            #endregion
            // For each owned row, the Redis entry and the file named by Content are removed as the
            // loop runs. The database delete takes effect only at the single Commit below.
            foreach (var news in newsList)
            {
                if (news != null)
                {
                    if (news.UserId != Guid.Empty && news.UserId != userId)
                    {
                        continue;
                    }
                    //删除Redis列表
                    DeleteRedisList(userId, news.Id, news.MacId);
                    //删除数据库源记录
                    repo.Delete(news);
                    //删除图片文件
                    pServer.DeleteGoFile(news.Content);
                }
            }
            // Returns OK only when Commit reports more than zero affected rows. If no id matched,
            // or every row belonged to another user, nothing is deleted and InternalServerError
            // comes back.
            ApiErrDto errCode = repoFactory.GetUnitOfWork().Commit() > 0 ? ApiErrDto.OK : ApiErrDto.InternalServerError;
            return errCode;
        }

        /// <summary>
        /// Looks up the record under the caller's key, not the row's UserId, so a shared row
        /// (UserId Empty) is removed only from the caller's list. It removes the exact string
        /// GetAll read instead of re-serializing. Dictionary keys are unique, so at most one
        /// command is queued.
        /// </summary>
        private void DeleteRedisList(Guid userId, Guid id, string macid)
        {
            string key = string.Format("{0}:{1}:{2}", Prefix, userId, macid);
            var all = GetAll(key);
            var redisPipe = new RedisPipeline(ConnectionString);
            foreach (var item in all)
            {
                string itemStr = item.Value;
                if (item.Key != id)
                {
                    continue;
                }
                redisPipe.Pipeline.QueueCommand(client => client.RemoveItemFromList(key, itemStr));
            }
            redisPipe.Commit();
        }

        /// <summary>
        /// Maps each stored JSON string to its record Id. A missing or empty list gives an empty
        /// dictionary. When two entries share an Id, the later one in list order wins, and only
        /// that string can then be removed by DeleteRedisList.
        /// </summary>
        private Dictionary<Guid, string> GetAll(string key)
        {
            Dictionary<Guid, string> dicResult = new Dictionary<Guid, string>();
            var list = new RedisList(ConnectionString, key);
            var result = list.GetAll();
            if (null == result || result.Count == 0)
                return dicResult;
            foreach (var item in result)
            {
                var obj = item.ToObject<CommunicateData>();
                dicResult[obj.Id] = item;
            }
            return dicResult;
        }
    }
}
