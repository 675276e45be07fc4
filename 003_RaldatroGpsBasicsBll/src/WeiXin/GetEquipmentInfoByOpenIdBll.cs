/*
 * Looks up a WeChat account by openid, then lists every user record whose SortID equals that
 * account's UserId. For each record it loads a server config by macid to fill in the ICCID. It
 * returns one DTO per record with the name, macid, expiry date, sim value and ICCID.
 */
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class GetEquipmentInfoByOpenIdBll
    {
        /// <summary>
        /// 根据微信OpenId获取 名称、macid、套餐到期时间、设备流量、设备ICCID
        /// </summary>
        /// <param name="openid"></param>
        /// <returns></returns>
        public List<FullNameAndMacidDto> GetEquipmentInfoByOpenId(string openid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var waAccountRespository = factory.CreateGpsWeiXingAccount();
            var userRespository = factory.CreateGpsUser();

            // The account's Id field holds the openid itself, and only the first match is used.
            var wAccount = waAccountRespository.Query().FirstOrDefault(c => c.Id == openid);
            if (wAccount == null)
                return new List<FullNameAndMacidDto>();

            // This dereferences wAccount, so an unknown openid returns an empty list before
            // reaching the query.
            var userInfo = userRespository.Query().Where(c => c.SortID == wAccount.UserId).Select(o => new
            {
                o.fullName,
                o.macid,
                blockdate = o.blockdate,//到期时间
                sim=o.sim          //设备流量
            }).ToList();
            //iccid
            var cardPackageRepository = factory.CreateGpsUserServerConfig();

            List<FullNameAndMacidDto> dtoList = new List<FullNameAndMacidDto>();

            // One DTO is built per matching user row, so an account with no rows yields an empty
            // list.
            foreach(var item in userInfo)
            {
                string iccid = "";
                // This lookup runs once per device. When no config exists for the macid, the ICCID
                // stays empty.
                var modeGpsUserServerConfig = cardPackageRepository.Load(item.macid);
                if (modeGpsUserServerConfig != null)
                    iccid = modeGpsUserServerConfig.ICCID;
                // The expiry date is formatted as a four-digit year with two-digit month and day.
                // A null sim or ICCID becomes an empty string, so the DTO never carries null
                // there.
                dtoList.Add(new FullNameAndMacidDto()
                {
                    blockdate = item.blockdate.ToString("yyyy-MM-dd"),
                    FullName=item.fullName,
                    Macid=item.macid,
                    Sim = string.IsNullOrEmpty(item.sim) ? "" : item.sim,
                    ICCID = string.IsNullOrEmpty(iccid) ? "" : iccid
                });
            }
            return dtoList;
        }
    }
}
