/*
 * Dispatches push setting operations named by the api parameter (not w, unlike the other
 * dispatchers) to PushServiceBll: edit, delete, single and list. Edit and Del return success with
 * the ApiErrDto value as data. On any other result they return a fixed 500 message, whichever
 * error the BLL gave. An empty or unknown api gets a 500 failure.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.OutputDtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    /// <summary>
    /// 推送设置
    /// </summary>
    [VerifyAuth(true)]
    public class PushServiceApi : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.PushServiceApi; }
        }

        protected  override object HandleRequest()
        {
            //获取需要操作接口的Api名称，例子：http://127.0.0.1/Apis/?method=web.ws.apis&token=23131231&format=json&w=permission.user.add
            string api = string.IsNullOrEmpty(GetParameters("api")) ? "" : GetParameters("api");
            PushServiceBll pushService = new PushServiceBll();
            switch (api)
            {
                case "Edit":   //编辑
                    // Edit with no id passes Guid.Empty to pushService.Edit. An id that is present
                    // but malformed throws at Guid.Parse.
                    Guid objectIdnew = Guid.Empty;
                    if (!string.IsNullOrEmpty(GetParameters("id")))
                        objectIdnew = Guid.Parse(GetParameters("id"));
                    PushServiceDto newData = this.GetParameters<PushServiceDto>();
                    ApiErrDto newErr = pushService.Edit(objectIdnew, newData);
                    if (newErr == ApiErrDto.成功)
                        return Raldatro.Application.Api.Response.Success("", newErr);
                    else
                        return Raldatro.Application.Api.Response.Fail("编辑失败", 500);

                case "Del": //删除
                    // Del and Single require id, and Guid.Parse throws when it is missing because
                    // there is no fallback here.
                    Guid objectId = Guid.Parse(GetParameters("id"));
                    ApiErrDto res = pushService.Del(objectId);
                    if (res == ApiErrDto.成功)
                        return Raldatro.Application.Api.Response.Success("", res);
                    else
                        return Raldatro.Application.Api.Response.Fail("删除失败", 500);

                case "Single": //获取单个对象信息
                    Guid objectIdSingle = Guid.Parse(GetParameters("id"));
                    // info is returned as is, with no null check.
                    PushServiceDto info = pushService.Single(objectIdSingle);
                    return Raldatro.Application.Api.Response.Success("", info);
                case "List":   //获取列表集合
                    return Raldatro.Application.Api.Response.Success("",pushService.List());

                default:
                    return Raldatro.Application.Api.Response.Fail("参数名错误", 500);
            }
        }
    }
}
