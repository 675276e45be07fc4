/*
 * Looks up QR code records by their numeric code ids and returns those whose owning user is the
 * login user or one of its descendants. It runs one repository query for the matching codes. It
 * then loads all distinct owning users in a single batch and puts them in a dictionary keyed by
 * user id. Each code is kept only if its owner is found and passes the IsOwnOrParentId check
 * against the login id. Each kept code becomes a DTO carrying the owner's deptname.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Repositories;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.Framework.Log;
using Raldatro.Framework.FileStore;
using Raldatro.Framework;



namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 查找二维码信息的BLL
    /// </summary>
    public class GetQRCodeInfoBll
    {

        /// <summary>
        /// 二维码ID查找二维码的详细信息
        /// </summary>
        public List<GetQRCodeInfoDto> GetQRCodeInfo(HashSet<long> erqRCodeHash, Guid logingId)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var orCodeInfo = repositoryFactory.CreateQRCodeInfo();
            var userSort = repositoryFactory.CreateGpsUserSort();
            List<GetQRCodeInfoDto> list = new List<GetQRCodeInfoDto>();
            // The set is used inside the query predicate, so a code id that is not in erqRCodeHash
            // is never returned, and an empty set yields an empty list.
            var QRCodeInfo = orCodeInfo.Query().Where(o => erqRCodeHash.Contains(o.QRCodeId)).ToList();

            var userHash= new HashSet<Guid>();
            // Gathers each owner id once, so Load below receives no duplicates even when several
            // codes share an owner.
            foreach (var dr in QRCodeInfo)
            {
                if (userHash.Contains(dr.UserId))
                {
                    continue;
                }
                userHash.Add(dr.UserId);
            }
            // Users are loaded in one call rather than once per code.
            var users = userSort.Load(userHash.ToArray());
            var userDict = new Dictionary<Guid, GpsUserSort>();
            foreach (var s in users)
            {
                // Indexer assignment means a repeated user id overwrites instead of throwing.
                userDict[s.Id] = s;
            }
            foreach (var q in QRCodeInfo)
            {


                if (q == null)//如果查询结果为空，停止执行
                {
                    continue;
                }
                GpsUserSort u;
                // Codes whose owner did not come back from Load are dropped silently.
                if(!userDict.TryGetValue(q.UserId, out u))
                {
                    continue;
                }
                // Permission filter: codes owned outside the login user's own or parent chain are
                // left out of the result.
                if (!u.IsOwnOrParentId(logingId))
                {
                    continue;
                }
                GetQRCodeInfoDto Model = new GetQRCodeInfoDto();
                Model.Id = q.Id;
                Model.SortId = q.UserId;
                Model.qrCodeNumber = q.QRCodeId;
                Model.UserName = u.deptname;
                list.Add(Model);
            }
            return list;



        }




    }
}
