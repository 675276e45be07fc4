using System;
using System.Configuration;
using System.Linq;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class ResetUserPWDBll    
    {
        public string ResetUserPWDInfo(Guid user_id, Guid id)
        {
            var pwd = string.IsNullOrEmpty(ConfigurationManager.AppSettings["GpsPass"]) ? "123456" : ConfigurationManager.AppSettings["GpsPass"];
            return modifyUserPWD(user_id, pwd, id);
        }
        /// <summary>
        /// 修改用户端
        /// </summary>
        /// <param name="user_id">用户端Id</param>
        /// <param name="pwd">密码</param>
        /// <param name="loging_id">登录人Id</param>
        /// <returns></returns>
        public string modifyUserPWD(Guid user_id, String pwd, Guid loging_id)
        {
            var IRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var IRepositoryGpsUserSort = IRepositoryFactory.CreateGpsUserSort();//供应商
            var IRepositoryGpsUser = IRepositoryFactory.CreateGpsUser();//用户端
            var GpsUser = IRepositoryGpsUser.Load(user_id);
            var GpsUserSort = IRepositoryGpsUserSort.Load(GpsUser.SortID);
            if (GpsUserSort.IsOwnOrParentId(loging_id))//是否是其下级，或者本身
            {
                GpsUser.pass = XMLAPI.confings("StrongPassword") == "Open" ? SetPwd(GpsUser.macid) : pwd;
                IRepositoryGpsUser.Update(GpsUser);
            }
            IRepositoryFactory.GetUnitOfWork().Commit();
            return GpsUser.pass;
        }
        /// <summary>
        /// 根据设备号生成密码
        /// </summary>
        /// <returns></returns>
        private string SetPwd(string macid) {
            macid = macid.Substring(macid.Length - 6);
            var PassWord = "raldatro" + macid;
            return PassWord;
        }
        private void SynchroSet()
        {
            var IRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var IRepositoryGpsUser = IRepositoryFactory.CreateGpsUser();//用户端
            var GpsUseList = IRepositoryGpsUser.Query().Where(p => p.pass == "123456").ToList();
            foreach (var g in GpsUseList) {
                g.pass = "741369";
                IRepositoryGpsUser.Update(g);
            }
            IRepositoryFactory.GetUnitOfWork().Commit();
        }
    }
}
