/*
 * Ends a session: for app clients it first clears the stored push id tied to the account, then
 * deletes the session token and returns an empty success. Enterprise logins clear the push id on
 * the user sort record and, when one exists, on its config record. Other logins clear it on the
 * equipment found through the user's macid. Repository changes are committed through the factory's
 * unit of work before the token is removed.
 */
using Raldatro.Authe;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 退出
    /// </summary>
    [VerifyAuth(true)]
    public class LoginOut : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.LoginOut; }
        }

        protected override object HandleRequest()
        {

            // Lower-casing lets "app", "APP" and "App" all match; any other apply value skips
            // straight to token deletion.
            if (LogingSession.apply.ToLower() == "app")
            {
                if (LogingSession.LoginType == LoginTypeEnum.ENTERPRISE)
                {
                    var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                    var userSortRepository = factory.CreateGpsUserSort();
                    var userSortConfigRepository = factory.CreateGpsUserSortConfig();
                    // The session id is the key for both the sort record and its config record.
                    var entity = userSortRepository.Load(LogingSession.id);
                    entity.pushid = "";
                    userSortRepository.Update(entity);
                    var sortConfig = userSortConfigRepository.Load(LogingSession.id);
                    // The config record is optional, so a null result leaves only the sort record
                    // updated.
                    if (sortConfig != null)
                    {
                        sortConfig.pushid = "";
                        userSortConfigRepository.Update(sortConfig);
                    }
                    // One commit covers both updates; if it throws, the token deletion below is
                    // not reached.
                    factory.GetUnitOfWork().Commit();
                }
                else
                {
                    var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                    var equipmentRepository = factory.CreateGpsEquipment();
                    var userRepository = factory.CreateGpsUser();
                    var user = userRepository.Load(LogingSession.id);
                    var equipmentBll = new GpsEquipmentBll();
                    // The equipment is looked up by the user's macid through the BLL, while the
                    // update goes through the factory's repository and unit of work.
                    var equipment = equipmentBll.LoadOrDefaultAdd(user.macid);
                    equipment.PushId = "";
                    equipmentRepository.Update(equipment);
                    factory.GetUnitOfWork().Commit();
                }
            }
            // Runs for every apply value, so non-app clients only lose their token.
            TokenManags.Delete(LogingSession.mds);
           
            return Response.Success("");
        }
    }
}
