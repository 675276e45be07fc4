/*
 * Counts expiring vehicle documents and services for a user and its direct child users. It builds
 * a comma-separated id list from the user-sort repository and passes it to the sp_ExpireRemind
 * stored procedure. It returns the six counts the procedure writes back through ref parameters,
 * together with the id list it used.
 */
using System;
using System.Linq;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Raldatro.Framework.Repositories;
using System.Data.SqlClient;
using System.Data;
using Raldatro.GpsModel;
namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    public class GetExpireRemindBll
    {
        /// <summary>
        /// 获取各种车辆信息到期提醒
        /// </summary>
        /// <param name="custid">用户编码</param>
        /// <returns></returns>
        /// <remarks>
        /// 2015-05-02 add
        /// </remarks>
        public GetExpireRemindDto GetExpireInfo(Guid custid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var dalGpsUserSort =factory.CreateGpsUserSort();
            
            //初始化个数
            int? mainDateCount = 0;      //主证件 包含：交强险、三者险、营运证日期
            int? helpCount = 0;          //副证件 包含：道路许可证
            int? collisionCount = 0;      //商业险
            int? reservationCount = 0;      //GPS预约服务到期
            int? safetyCount = 0;            //危险品年检到期
            int? examinedCount = 0;          //超限运输许可到期
            string loginLowerID = "";   //用户及包括所有的下级对象           
            // Only rows whose ParentID equals custid are taken, so children of child users are not
            // included.
            var loginLower = dalGpsUserSort.Query().Where(o => o.ParentID == custid).ToList();//选出登录用户所有的下级用户
            foreach (var item in loginLower)
            {
                loginLowerID = loginLowerID + item.Id.ToString() + ",";
            }
            // The caller's own id goes last: children A and B give "A,B,custid", and with no
            // children the list is just custid.
            loginLowerID = loginLowerID + custid.ToString();   //用户及包括所有的下级用户
            //方法及参数设置（调用系统存储过程）

            using (var context = new DBAccess.Context.DataRaldatroVMSDataContext())
            {
                // The counts start at 0 and are replaced by the procedure's output parameters.
                // Because they are nullable ints, the procedure may hand back null for any of
                // them.
                context.sp_ExpireRemind(loginLowerID, ref mainDateCount, ref helpCount, ref collisionCount, ref reservationCount, ref safetyCount, ref examinedCount);
                return new GetExpireRemindDto()
                {
                mainDateCount = mainDateCount,   
                helpCount = helpCount,          
                collisionCount = collisionCount,
                reservationCount = reservationCount,
                safetyCount = safetyCount,
                examinedCount = examinedCount,
                loginLowerID = loginLowerID   
            };

            }
            
           
        }
    }
}
