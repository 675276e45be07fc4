/*
 * Reads dates, plate number, engine number, frame number, brand, model, displacement, era, full
 * name and warning phone into a SetStandardInfoDto and saves it with SetInfoBll.SetInfo. Optional
 * fields that fail to parse fall back to defaults instead of failing the request. Any exception
 * inside the try block is logged and answered with a 500 failure.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.GpsUserDtos;
    using Raldatro.Framework.Log;
    using System;

    /// <summary>
    /// setInfo-设置gpsuser
    /// </summary>
    [VerifyAuth(true)]
    public class setInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setInfo; }
        }

        protected override object HandleRequest()
        {
            try
            {
                var bll = new SetInfoBll();
                var dto = new SetStandardInfoDto();
                var macid = GetParameters("macid");
                DateTime aTime = DateTime.MinValue;
                DateTime iTime = DateTime.MinValue;
                DateTime? myaTime = null;
                DateTime? myiTime = null;
                int brand = 0;
                int model = 0;
                // aTime and iTime stay null in the DTO unless they parse as dates, so the MinValue
                // placeholders are never passed on.
                if (DateTime.TryParse(GetParameters("aTime"), out aTime))
                    myaTime = aTime;
                if (DateTime.TryParse(GetParameters("iTime"), out iTime))
                    myiTime = iTime;

                dto.macid = macid;
                dto.itime = myiTime;
                dto.atime = myaTime;
                dto.platenumber = string.IsNullOrEmpty(GetParameters("platenumber")) ? string.Empty : GetParameters("platenumber");
                dto.engineno = string.IsNullOrEmpty(GetParameters("engineNumber")) ? string.Empty : GetParameters("engineNumber");
                dto.frameno = string.IsNullOrEmpty(GetParameters("frameno")) ? string.Empty : GetParameters("frameno");
                // A missing or non-integer model or brand leaves 0, because TryParse sets its out
                // value to 0 on failure and the return value is ignored here.
                int.TryParse(GetParameters("model"), out model);
                int.TryParse(GetParameters("brand"), out brand);
                dto.brand = brand;
                dto.model = model;
                // displacement and era default to the text "0" rather than an empty string, and
                // both stay strings.
                dto.displacement = string.IsNullOrEmpty(GetParameters("displacement")) ? "0" : GetParameters("displacement");
                dto.era = string.IsNullOrEmpty(GetParameters("era")) ? "0" : GetParameters("era");
                dto.fullName = string.IsNullOrEmpty(GetParameters("fullName")) ? "" : GetParameters("fullName");
                dto.warnPhone = string.IsNullOrEmpty(GetParameters("warnPhone")) ? "" : GetParameters("warnPhone");

                if (bll.SetInfo(dto))
                    return Response.Success("");
                else
                    return Response.Fail("", 500);
            }
            catch (Exception ex)
            {
                // The full exception text is logged at Info level, and execution then reaches the
                // final 500 failure below.
                Logger.Info(ex.ToString(), ex);
            }
            return Response.Fail("", 500);
        }
    }
}
