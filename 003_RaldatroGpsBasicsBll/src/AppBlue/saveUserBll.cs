using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：保存客户账户资料
    /// </summary>
    public class saveUserBll
    {
        /// <summary>
        /// 除id以外使用该登录名的客户数
        /// </summary>
        public int CheckDeptname(string username, string id)
        {
            Guid sortId;
            Guid.TryParse(id, out sortId);
            return ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Query()
                .Count(row => row.username == username && row.Id != sortId);
        }

        /// <summary>
        /// 修改客户id的登录名、名称、地址、电话、联系人与位置（password不为空时也改密码）；
        /// 返回保存的行数，客户不存在时为0
        /// </summary>
        public int SaveUser(string id, string lang, string password, string username, string deptname, string addrs, string tel, string contact, PointD gpsPoint)
        {
            Guid sortId;
            if (!Guid.TryParse(id, out sortId))
                return 0;
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserSort();
            var sort = repository.Load(sortId);
            if (sort == null)
                return 0;
            sort.username = username;
            sort.deptname = deptname;
            sort.addr = addrs;
            sort.tel = tel;
            sort.contact = contact;
            if (!string.IsNullOrEmpty(password))
                sort.password = password;
            if (gpsPoint != null)
            {
                sort.userLat = gpsPoint.Latitude;
                sort.userLng = gpsPoint.Longitude;
            }
            repository.Update(sort);
            return factory.GetUnitOfWork().Commit();
        }
    }
}
