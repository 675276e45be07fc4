/*
 * Dispatches advertisement operations selected by the w parameter to AdvertisingManageBll or
 * FileServerBll: file save, add, list, single, edit, delete and an app query. The class carries
 * VerifyAuth(false). Even so, the file save, add, edit and delete cases need the mds parameter to
 * resolve through TokenManags.Get to a non-null value, or 403 is returned before the switch. Write
 * results arrive as OperateResultDto. 成功 maps to an empty success, and any other code maps to a
 * failure carrying the description and numeric code.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.LocationService.Dtos;
using System;
using System.Web;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(false)]
    public class AdvertisingManageApi:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AdvertisingManageApi; }
        }

        protected  override object HandleRequest()
        {
            //获取需要操作接口的Api名称，例子：http://127.0.0.1/Apis/?method=web.ws.apis&token=23131231&format=json&w=permission.user.add
            string api = string.IsNullOrEmpty(GetParameters("w")) ? "Nothing" : GetParameters("w");
            AdvertisingManageBll advertisingManageBll = new AdvertisingManageBll();
            // The list, single and ForApp cases skip this check. A new writing case gets the same
            // gate only if it is added to this condition.
            if ((api == "RaldatroFileSave" || api == "ADmanage_Add" || api == "ADmanage_Edit" || api == "ADmanage_Delete") && Raldatro.Authe.TokenManags.Get(GetParameters("mds")) == null)
                return Raldatro.Application.Api.Response.Fail("", 403);
            switch (api)
            {
                case "RaldatroFileSave":
                    Raldatro.GpsModel.Responses.ParametFileData file = this.GetFile("file");
                    // A null file gives a 500 failure asking the caller to check the upload.
                    // Otherwise the value from SaveGoFile is returned as data.
                    if (file != null)
                    {
                        return Response.Success("", new Raldatro.GpsBasicsBll.Utils.FileServerBll().SaveGoFile(file.FileData, file.FileName));
                    }
                    return Raldatro.Application.Api.Response.Fail("未接收到文件，请检查。", 500);
                
                //广告管理开始
                //广告添加
                case "ADmanage_Add":
                    // GetParameters<T> binds the request into an ADmanageAddDto, and the same DTO
                    // type is bound again for edit and for the app query.
                    ADmanageAddDto adAdd = this.GetParameters<ADmanageAddDto>();
                    OperateResultDto adAddResult = advertisingManageBll.ADmanage_Add(adAdd);
                    if (adAddResult.ErrorCode == ApiErrDto.成功)
                            return Raldatro.Application.Api.Response.Success("");
                    else
                        return Raldatro.Application.Api.Response.Fail(adAddResult.ErrorDescribe, (int)adAddResult.ErrorCode);
                //广告下列表
                case "ADmanage_List":
                    return Raldatro.Application.Api.Response.Success("", advertisingManageBll.ADmanage_List());
                //单个广告
                case "ADmanage_Single":
                    // Guid.Parse throws on a missing or malformed objectId, and this method has no
                    // try/catch around it. The edit and delete cases behave the same way.
                    Guid objectIdSingle = Guid.Parse(this.GetParameters("objectId"));
                    return Raldatro.Application.Api.Response.Success("", advertisingManageBll.ADmanage_Single(objectIdSingle));
                //广告编辑
                case "ADmanage_Edit":
                    Guid objectIdUp = Guid.Parse(this.GetParameters("objectId"));
                    ADmanageAddDto adUp = this.GetParameters<ADmanageAddDto>();
                    OperateResultDto adUpResult = advertisingManageBll.ADmanage_Edit(objectIdUp, adUp);
                    if (adUpResult.ErrorCode == ApiErrDto.成功)
                        return Raldatro.Application.Api.Response.Success("");
                    else
                        return Raldatro.Application.Api.Response.Fail(adUpResult.ErrorDescribe, (int)adUpResult.ErrorCode);
                //广告删除
                case "ADmanage_Delete":
                    Guid objectIdDel = Guid.Parse(this.GetParameters("objectId"));
                    OperateResultDto adDelResult = advertisingManageBll.ADmanage_Delete(objectIdDel);
                    if (adDelResult.ErrorCode == ApiErrDto.成功)
                        return Raldatro.Application.Api.Response.Success("");
                    else
                        return Raldatro.Application.Api.Response.Fail(adDelResult.ErrorDescribe, (int)adDelResult.ErrorCode);


                //供App调用的方法
                case "ADmanage_ForApp":
                    // ForApp binds an ADmanageAddDto from the request and, unlike the writing
                    // cases, is not gated by mds.
                    ADmanageAddDto item = this.GetParameters<ADmanageAddDto>();
                    return Raldatro.Application.Api.Response.Success("", advertisingManageBll.ADmanage_ForApp(item));

                // A missing or unknown w ("Nothing") lands here with code 50019, the same code
                // QueryApi uses for this case.
                default:
                    return Raldatro.Application.Api.Response.Fail("", 50019);
            }
        }
    }
}
