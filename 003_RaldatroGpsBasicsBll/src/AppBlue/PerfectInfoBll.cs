using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：完善设备资料（车牌、联系人、联系电话、SIM卡）
    /// </summary>
    public class PerfectInfoBll
    {
        /// <summary>
        /// 设备密码正确时保存不为空的字段
        /// </summary>
        public string PerfectInfo(string macid, string pwd, string lang, string platenumber, string linktel, string linkname, string sim)
        {
            return Save(macid, pwd, lang, user =>
            {
                SetIfGiven(platenumber, v => user.platenumber = v);
                SetIfGiven(linktel, v => user.linktel = v);
                SetIfGiven(linkname, v => user.linkname = v);
                SetIfGiven(sim, v => user.sim = v);
            });
        }

        internal static void SetIfGiven(string value, System.Action<string> set)
        {
            if (!string.IsNullOrEmpty(value))
                set(value);
        }

        /// <summary>
        /// 校验设备密码，修改后保存；返回旧版格式的结果
        /// </summary>
        internal static string Save(string macid, string pwd, string lang, System.Action<GpsUser> change)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUser();
            var user = repository.Query().FirstOrDefault(row => row.macid == macid);
            if (user == null || user.pass != pwd)
                return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(false, XMLAPI.langs(lang, "userMessage2"), 1, "");
            change(user);
            repository.Update(user);
            if (factory.GetUnitOfWork().Commit() > 0)
                return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(true, XMLAPI.langs(lang, "userMessage15"), 0, "");
            return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(false, XMLAPI.langs(lang, "userMessage5"), 1, "");
        }
    }
}
