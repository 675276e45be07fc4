/*
 * Deletes maintenance records chosen by a comma-separated Guids parameter and lowers each affected
 * user's maintenance count by the number of their records removed. The ids are parsed into a list
 * and the matching records are loaded in one query. A per-user tally is built while each record is
 * deleted, the appointment-count rows for those users are then decremented, and everything is
 * committed in one unit of work.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Raldatro.Application.Api
{
    /// <summary>
    /// 他司保养记录表
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class DeleteMaintenances : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.DeleteMaintenances;
            }
        }
        /// <summary>
        /// 实现请求类型的处理逻辑
        /// </summary>
        /// <returns>组装好的返回参数</returns>
        protected override object HandleRequest()
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var maintenanceOpr = factory.CreateMaintenance();
            var appManual = factory.CreateAppointmentCount();
            var guids = GetParameters("Guids");
            string[] guidArray = guids.Split(',');
            var guidsGuid = new List<Guid>();
            foreach(var str in guidArray)
            {
                guidsGuid.Add(Guid.Parse(str));
            }
            var maintenances = maintenanceOpr.Query().Where(o =>  guidsGuid.Contains(o.Id)).ToList();
            var userIds = new List<Guid>();
            // userDeleteNum maps a user id to its number of deleted records, and userIds holds
            // each user once for the follow-up query.
            var userDeleteNum = new Dictionary<Guid, int>();
            foreach (Maintenance model in maintenances)
            {
                if(userDeleteNum.ContainsKey(model.UserId))
                {
                    userDeleteNum[model.UserId]++;
                }
                else
                {
                    userIds.Add(model.UserId);
                    userDeleteNum.Add(model.UserId, 1);
                }
                maintenanceOpr.Delete(model);    
            }
            var appCountList = appManual.Query().Where(row => userIds.Contains(row.UserId)).ToList();
            foreach (var model in appCountList)
            {
                // Example: a user whose Maintenance was 5 and who lost three records ends at 2.
                model.Maintenance = model.Maintenance - userDeleteNum[model.UserId];
                appManual.Update(model);
            }
            factory.GetUnitOfWork().Commit();
            return Response.Success("删除成功");
        }
    }
}
