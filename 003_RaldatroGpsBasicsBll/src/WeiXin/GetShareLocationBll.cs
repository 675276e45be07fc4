/*
 * Returns a device's most recent location shares, newest first and capped at three. Each share
 * carries its add time, duration and id as text.
 */
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Dtos;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class GetShareLocationBll
    {
        public List<GetShareLocationDto> GetShareLocation(string macid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var resposiroty = factory.CreateWechatLocationShare();
            // All shares for the macid are loaded and sorted by AddTime descending before the cap
            // is applied in memory.
            var lists = resposiroty.Query().Where(p => p.Macid == macid).OrderByDescending(p=>p.AddTime).ToList();
            List<GetShareLocationDto> data = new List<GetShareLocationDto>();
            for (int i=0;i<lists.Count;i++)
            {
                // Only the first three positions are examined, so a null in one of them is skipped
                // without pulling in a fourth share.
                if (i == 3)
                {
                    break;
                }
                if (lists[i] != null)
                {
                    // The "n" format writes the Guid as 32 hex digits with no hyphens.
                    data.Add(new GetShareLocationDto()
                    {
                        AddTime = lists[i].AddTime.GetTime(),
                        Duration=lists[i].Duration,
                        Id=lists[i].Id.ToString("n")
                    });
                }
            }
            return data;
        }
    }
}
