/*
 * Handles a registration request, open without authentication, that creates a GpsUserSort account
 * under a parent account chosen by reg_Server. The parent is found by a username read from
 * configuration under a key built from reg_Server. If no parent matches, the request fails, and if
 * reg_user is already taken, it reports that the user exists. Otherwise the new account is
 * inserted with grade 8 and an ancestor path taken from the parent, committed, and announced on
 * the event bus with its id and the parent's id.
 */
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsModel;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// itracker用户注册
    /// </summary>
    [VerifyAttribute.VerifyAuth(false)]
    public class RegisterUserItracker : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RegisterUserItracker; }
        }

        protected override object HandleRequest()
        {
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            string reg_Type = GetParameters("reg_Type");
            string reg_user = GetParameters("reg_user");
            string reg_phone = GetParameters("reg_phone");
            string reg_pass = GetParameters("reg_pass");
            string reg_Server = GetParameters("reg_Server");
            string reg_address = GetParameters("reg_address");
            double reg_Lng = string.IsNullOrEmpty(GetParameters("lng")) ? 0 : Convert.ToDouble(GetParameters("lng"));
            double reg_Lat = string.IsNullOrEmpty(GetParameters("lat")) ? 0 : Convert.ToDouble(GetParameters("lat"));

            GpsUserSortBll bll = new GpsUserSortBll();

            #region
            try
            {
                try
                {
                    var userRep = repFactory.CreateGpsUserSort();
                    //父用户
                    var reg_Server_Model = userRep.Query().FirstOrDefault(row => row.username == XMLAPI.confings("Aaccount_is_not_enabled" + reg_Server));
                    //判断用户是否存在
                    var ModelSort = userRep.Query().FirstOrDefault(row => row.username == reg_user);
                    // This check comes before the existence result is used, so a missing parent
                    // fails the request even when the user name already exists.
                    if (reg_Server_Model == null)
                    {
                        return Response.Fail(string.Format("获取不了配置 XMLAPI.confings(Aaccount_is_not_enabled{0})", reg_Server), 500);
                    }
                    //注册用户写入数据库;
                    if (ModelSort == null)
                    {
                        var addModel = new GpsUserSort();
                        addModel.deptname = reg_user;
                        // Every account created here gets grade 8 and ParentNode false.
                        addModel.grade = 8;
                        addModel.tel = reg_phone;
                        addModel.username = reg_user;
                        addModel.password = reg_pass;
                        addModel.ParentID = reg_Server_Model.Id;
                        //注册商户的所有父节点id
                        addModel.ParentPath.AddRange(reg_Server_Model.ParentPath);
                        // ParentPath ends up as the parent's own path followed by the parent's id;
                        // a parent P with path [R] gives the new account [R, P].
                        addModel.ParentPath.Add(reg_Server_Model.Id);
                        addModel.ParentNode = false;

                        userRep.Insert(addModel);
                        // The commit comes before the publish, so the event is only raised for an
                        // account that has been committed.
                        repFactory.GetUnitOfWork().Commit();

                        EventBus.Instance.Publish(new AddGpsUserSortEvent(){AddId=addModel.Id,TargetId= reg_Server_Model.Id});
                        return Response.Success("注册成功", new { reg_user_id = addModel.Id });
                    }

                    return Response.Fail("用户已存在", 500);
                }
                catch
                {
                    // Any exception in the inner block, including lookup, insert or commit errors,
                    // becomes this generic failure without being logged.
                    return Response.Fail("注册失败", 500);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return Response.Fail("注册失败", 500);
            }
            #endregion
        }
    }
}
