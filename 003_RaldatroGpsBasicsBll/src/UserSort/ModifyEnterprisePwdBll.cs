using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsModel;
using Raldatro.Framework.Infrastructure;
using Raldatro.XMLSystem;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 企业修改密码
    /// </summary>
    public class ModifyEnterprisePwdBll
    {
        /// <summary>
        /// 并修改企业密码(登录密码与原密码相同则修改，否则拒绝添加)
        /// </summary>
        /// <param name="pass">新密码</param>
        /// <param name="reg_olbpass">原密码</param>
        /// <param name="id">角色GUID</param>
        /// <returns></returns>
        public ErrMessgeDto ModfyEnterprisePassWord(string pass, string reg_olbpass, Guid id) 
        {
            var IRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var IRepositoryGpsUserSort = IRepositoryFactory.CreateGpsUserSort();
            var result = IRepositoryGpsUserSort.Load(id);
            if (!result.password.Equals(reg_olbpass))
                return ErrMessgeDto.Err_UserName_PassWord;
            //判断Open的时候执行强密码
            string Operator = XMLAPI.confings("StrongPassword");//配置强密码
            if (Operator == "Open")
            {
                if (!Extend.MathPwd(pass))
                    return ErrMessgeDto.Err_establish_data;
                result.password = pass;//将密码放进去
                IRepositoryGpsUserSort.Update(result);//修改
            }
            else {
                result.password = pass;//将密码放进去
                IRepositoryGpsUserSort.Update(result);//修改
            }
            SynchroWeiXing(id);//判断是否是微信用户，如果是更改其密码、重新绑定
            if (IRepositoryFactory.GetUnitOfWork().Commit() > 0)
                return ErrMessgeDto.Err_Succeed;
            else
                return ErrMessgeDto.Err_establish_data;
        }

        #region 公开方法(修改用户密码)
        /// <summary>
        /// 直接修改用户密码(主账号涉及到小孩账号)
        /// </summary>
        /// <param name="pass">新密码</param>
        /// <param name="reg_olbpass">原密码</param>
        /// <param name="id">角色GUID</param>
        /// <returns></returns>
        public ErrMessgeDto ModfyUserWord(string pass, string reg_olbpass, Guid id)
        {
            var IRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var IRepositoryGpsUser = IRepositoryFactory.CreateGpsUser();
            var result = IRepositoryGpsUser.Load(id);
            if (!result.pass.Equals(reg_olbpass))
                return ErrMessgeDto.Err_UserName_PassWord;
            //判断Open的时候执行强密码
            string Operator = XMLAPI.confings("StrongPassword");
            if (Operator == "Open")
            {
                if (!Extend.MathPwd(pass))
                    return ErrMessgeDto.Err_establish_data;
                result.pass = pass;//将密码放进去
                IRepositoryGpsUser.Update(result);//修改
            }
            else {
                result.pass = pass;//将密码放进去
                IRepositoryGpsUser.Update(result);//修改
            }

            if (IRepositoryFactory.GetUnitOfWork().Commit() > 0)
                return ErrMessgeDto.Err_Succeed;
            else
                return ErrMessgeDto.Err_establish_data;
        }
        #endregion

        #region 公开方法(重置密码)
        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="loginId">角色Id</param>
        /// <param name="school_id">家庭Id</param>
        /// <returns></returns>
        public string ResetPassWord(Guid loginId, Guid school_id) {
            var IRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var IRepositoryGpsUserSort = IRepositoryFactory.CreateGpsUserSort();
            var result = IRepositoryGpsUserSort.Load(school_id);
            if (result.ParentPath.Contains(loginId))
            {
                string Operator = XMLAPI.confings("StrongPassword");//配置强密码
                if (Operator == "Open")
                {
                    if (!Extend.MathPwd(SetPwd()))
                        return "";
                    result.password = SetPwd();//将密码放进去
                }
                else
                {
                    result.password = "123456";//将密码放进去
                }
                IRepositoryGpsUserSort.Update(result);//修改
                SynchroWeiXing(school_id);//判断是否是微信用户，如果是更改其密码、重新绑定
                if (IRepositoryFactory.GetUnitOfWork().Commit() > 0) {
                    return result.password;
                }
                else
                    return "";
            }
            else { return ""; }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 生成随机密码
        /// </summary>
        internal string SetPwd()
        {
            byte[] bytes = new byte[4];
            using (var rad = new RNGCryptoServiceProvider())//实例化随机数产生器。
            {
                rad.GetBytes(bytes);
            }
            int number = 100000 + (int)(BitConverter.ToUInt32(bytes, 0) % 900000);
            string pwd = "raldatro" + number;
            return pwd;
        }
        /// <summary>
        /// 解绑
        /// </summary>
        /// <returns></returns>
        public bool SynchroWeiXing(Guid id) 
        {
            var IRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var IRepositoryWeiXingAccount = IRepositoryFactory.CreateGpsWeiXingAccount();
            var weiXinList = IRepositoryWeiXingAccount.Query().Where(row => row.UserId == id).ToList();
            foreach (var p in weiXinList) {
                p.UserId = Guid.Empty;//当前对应APPID用户名
                p.Macid = "";
                p.UserType = UserTypeEnum.游客;
                IRepositoryWeiXingAccount.Update(p);
            }
            bool flag = IRepositoryFactory.GetUnitOfWork().Commit() > 0;
            return flag;
        }
        #endregion
    }
}
