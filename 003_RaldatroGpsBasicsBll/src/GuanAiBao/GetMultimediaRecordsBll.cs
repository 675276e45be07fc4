/*
 * Loads the message records for one device target and maps each one to a CommunicateDataDto with a
 * file name and a download URL. If the stored content contains "group", the URL is the FdfsUrl
 * setting plus the content, and the file name is the last path segment. Otherwise GetRecords
 * builds the URL as the LOGIN_SITE config value plus "/Files/", while GetListHis leaves it empty.
 * Both methods return records oldest first and replace '/' with '@' in the returned Content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Common;
using System.Configuration;

using Raldatro.GpsModel;

using Raldatro.GpsModel;
using Raldatro.GpsModel.MultiMedia;

using Raldatro.LocationService.Infrastructure;

using Raldatro.GpsBasicsBll.Account;
using Raldatro.GpsBasicsBll.UserInfo;

using Raldatro.LocationService.Dtos.OutputDtos;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    public class GetMultimediaRecordsBll
    {
        /// <summary>
        /// Read once from app settings in the static constructor and shared by every instance and
        /// both methods.
        /// </summary>
        private static string FdfsUrl { get; set; }
        static GetMultimediaRecordsBll()
        {
            FdfsUrl = ConfigurationManager.AppSettings["FdfsUrl"];
        }
        public List<CommunicateDataDto> GetRecords(string target, Guid custid, long maxTime, LoginTypeEnum loginType)
        {
            var result = new List<CommunicateDataDto>();

            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var tbNewList = factory.CreateNewsList();
            List<NewsList> newsLists;
            if (maxTime == 0)
            {
                // First call (maxTime 0): takes the 50 newest rows from the last year, then
                // re-sorts them ascending in memory after the first ToList. So with 80 rows, rows
                // 31 to 80 come back oldest first.
                newsLists = tbNewList.Query().Where(row => row.MacId == target && row.Addtime > DateTime.Now.AddYears(-1)).OrderByDescending(row => row.Addtime).Take(50).ToList().OrderBy(row => row.Addtime).ToList();
            }
            else
            {
                // A later call returns every row after the given time, ascending and with no count
                // limit, so it fetches only the new messages.
                var dt = maxTime.GetDateTime();
                newsLists = tbNewList.Query().Where(row => row.MacId == target && row.Addtime > dt).OrderBy(row => row.Addtime).ToList();
            }
            var xmlSiteIdny = XMLAPI.confings("LOGIN_SITE");
            foreach (var n in newsLists)
            {
                var content = n.Content;
                // Default URL for content stored under the site's Files folder.
                var url = xmlSiteIdny + "/Files/" + n.Content;
                // A match anywhere in the content counts, not only a prefix.
                if (n.Content.IndexOf("group") > -1)
                {
                    url = FdfsUrl + n.Content;
                    // For example, "group1/M00/ab.amr" gives the file name "ab.amr". Content
                    // without '/' is used whole.
                    content = n.Content.LastIndexOf('/') > -1 ? n.Content.Substring(n.Content.LastIndexOf('/') + 1) : n.Content;
                }
                result.Add(new CommunicateDataDto()
                {
                    Id = n.Id,
                    Addtime = n.Addtime.GetTime(),
                    Content = n.Content.Replace("/", "@"),
                    FileName = content,
                    Url = url,
                    InfoType = n.InfoType,
                    IsUser = n.IsUser,
                    Target = n.MacId,
                    UserId = n.UserId

                });
            }
            return result;
        }

        /// <summary>
        /// 实时对讲记录获取
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="macid"></param>
        /// <param name="minTime"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<CommunicateDataDto> GetListHis(Guid userId, string macid, DateTime minTime, int count)
        {
            var result = new List<CommunicateDataDto>();
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var tbNewList = factory.CreateNewsList();
            // The earliest `count` visible rows after minTime, oldest first; the user filter runs
            // before Take.
            var newsLists = tbNewList.Query().Where(row => row.MacId == macid && row.Addtime > minTime && (row.UserId == Guid.Empty || row.UserId == userId)).OrderBy(row => row.Addtime).Take(count).ToList();

            foreach (var n in newsLists)
            {
                var content = n.Content;
                // Non-"group" content gets no URL here, unlike in GetRecords.
                var url = "";
                if (n.Content.IndexOf("group") > -1)
                {
                    url = FdfsUrl + n.Content;
                    // The file name is the last path segment, as in GetRecords.
                    content = n.Content.LastIndexOf('/') > -1 ? n.Content.Substring(n.Content.LastIndexOf('/') + 1) : n.Content;
                }
                result.Add(new CommunicateDataDto()
                {
                    Id = n.Id,
                    Addtime = n.Addtime.GetTime(),
                    Content = n.Content.Replace("/", "@"),
                    FileName = content,
                    Url = url,
                    InfoType = n.InfoType,
                    IsUser = n.IsUser,
                    Target = n.MacId,
                    UserId = n.UserId

                });
            }
            return result;
        }
    }

}
