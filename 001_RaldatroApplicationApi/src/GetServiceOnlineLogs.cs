/*
 * Pages backwards through service operation logs addressed to the logged-in user. Logs whose
 * ReceiveId is the session id and whose CreateTime is strictly before minTime are returned newest
 * first. Each log is reduced to its content, table type and creation time.
 */
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Dtos.YunZhiXingDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Raldatro.Application.Api
{
    /// <summary>
    /// 相关服务操作记录
    /// 请求参数：minTime
    /// 返回参数：操作记录列表
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class GetServiceOnlineLogs : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetServiceOnlineLogs;
            }
        }
        /// <summary>
        /// 实现请求类型的处理逻辑
        /// </summary>
        /// <returns>组装好的返回参数</returns>
        protected override object HandleRequest()
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var serviceOnLogRes = factory.CreateServiceOnlineLog();
            var UserID = LogingSession.id;
            //时间
            var minTime = long.Parse(GetParameters("minTime"));

            var serviceOnList = serviceOnLogRes.Query().Where(row => row.ReceiveId == UserID && row.CreateTime < minTime).OrderByDescending(row => row.CreateTime).ToList();
            // When nothing matches, the success response carries only a message and no list.
            if (serviceOnList.Count < 1) { return Response.Success("没有符合条件信息"); }
            var tmpres = new List<object>();
            foreach (ServiceOnlineLog model in serviceOnList)
            {
                tmpres.Add(new
                {
                    Content = (List<object>)model.Content,//内容
                    TableType = model.TableType,//指示记录的表名
                    CreateTime = model.CreateTime.ToString()//预约提交时间
                });
            }
            return Response.Success("", tmpres);
        }
    }
}
