/*
 * Binds the request into an OutOrderRecordDto and stores it with ApplyId through
 * ValidationVehicleInfoBll.InsertOutOrderRecord. It then logs the call. ApiErrDto.Ok becomes a
 * success, and any other value becomes a failure carrying that value's integer code.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.Framework;
    using Raldatro.Framework.Caching;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.ErrEnumDto;
    using Raldatro.LocationService.Dtos.OtherConfig;
    using Raldatro.LocationService.Infrastructure;
    using System;
    using System.Data;
    using System.Text;
    using Raldatro.Framework.Log;

    /// <summary>
    /// 出厂基本信息
    /// </summary>
    [VerifyAuthAttribute(false)]
    public class LeaveTheFactoryRecord : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.LeaveTheFactoryRecord; }
        }

        protected override object HandleRequest()
        {
            var model = this.GetParameters<OutOrderRecordDto>();
            var applyId = GetParameters("ApplyId");
            ApiErrDto result = new ValidationVehicleInfoBll().InsertOutOrderRecord(model, applyId);

            // This is logged at error level on every call, successful or not, including the
            // model's ToJson text and the result.
            Logger.Error(string.Format("调用：参数:{0}应用ID：{1}调用时间：{2}调用结果：{3}", model.ToJson(), applyId, DateTime.Now.ToString(), result), null);
            if (result != ApiErrDto.Ok)
                return Response.Fail("", (int)result);

            return Response.Success("");
        }


        private static string DecodeBase64(string result)
        {
            return DecodeBase64(System.Text.Encoding.UTF8, result);
        }

        //Base64解密

        private static string DecodeBase64(System.Text.Encoding encode, string result)
        {
            string decode = "";
            // Convert.FromBase64String sits outside the try, so malformed Base64 throws to the
            // caller instead of falling back to the raw text; only a failure in GetString falls
            // back.
            byte[] bytes = Convert.FromBase64String(result);
            try
            {
                decode = encode.GetString(bytes);
            }
            catch
            {
                decode = result;
            }
            // The output is upper-cased on every path, including the fallback.
            return decode.ToUpper();
        }
    }

}
