/*
 * Extension method that lets a ResponseOutput handler check legacy credentials carried in its
 * request parameters. With isSort true it compares password with a GpsUserSort record found by
 * uid, or by username when uid is empty. With isSort false it compares pwd with the pass of the
 * GpsUser whose macid matches. Missing input, absent records and exceptions all yield false.
 */
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.BrandModel;
using Raldatro.LocationService.Dtos.BrandModelsDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System;
using System.Linq;

namespace Raldatro.Application.Api.Old
{
    /// <summary>
    /// 老接口用户名验证扩展方法
    /// </summary>
    public static class BusinessOldVerification
    {
        /// <summary>
        /// 老接口方法密码对比方法
        /// </summary>
        /// <param name="isSort">是否SortID函数验证</param>
        /// <returns></returns>
        public static bool Authe(this ResponseOutput request, bool isSort)
        {
            var ps = request.GetParameters("pwd");
            var macid = request.GetParameters("macid");
            var userid = request.GetParameters("uid");

            var password = request.GetParameters("password");
            var username = request.GetParameters("username");
            // Returns false early if the mode's password is empty, or if its identifier is missing
            // (isSort needs uid or username, otherwise macid).
            if ((string.IsNullOrEmpty(isSort ? password : ps)) || (isSort ? (string.IsNullOrEmpty(userid) && string.IsNullOrEmpty(username)) : string.IsNullOrEmpty(macid)))
            {
                return false;
            }
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                /*验证*/
            try
            {
                if (isSort)
                {
                    var repositorySort = factory.CreateGpsUserSort();
                    // uid wins when both uid and username are given; a malformed uid makes
                    // Guid.Parse throw, which the catch turns into false.
                    if (!string.IsNullOrEmpty(userid))
                    {
                        var dbdata = repositorySort.Load(Guid.Parse(userid));//用户
                        return dbdata.password == password;
                    }
                    else
                    {
                        // FirstOrDefault gives null when no row matches, so reading its password
                        // throws and the method returns false.
                        var dbdata = repositorySort.Query().FirstOrDefault(row => row.username == username);//用户
                        return dbdata.password == password;
                    }
                }
                else
                {
                    var repository = factory.CreateGpsUser();
                    var dbdata = repository.Query().FirstOrDefault(row => row.macid == macid); //用户
                    return dbdata.pass == ps;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }





    }
}
