/*
 * Takes the PlateNumber parameter, decodes it from Base64 as UTF-8 and upper-cases it. It checks
 * the plate with ApplyId through ValidationVehicleInfoBll.ValidationSD and logs the call. The
 * answer is a plain anonymous status object whose errorType echoes the numeric result.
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
    ///<summary>
    ///检测出厂车牌
    /// </summary>
    [VerifyAuthAttribute(false)]
    public class ValidationVehicleInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ValidationVehicleInfo; }
        }

        protected override object HandleRequest()
        {
            // A null parameter is normalised to an empty string, so the decoder always receives a
            // non-null input.
            var sourcePlateNumber = string.IsNullOrEmpty(GetParameters("PlateNumber")) ? "" : GetParameters("PlateNumber");
            //Base64解密车牌信息
            string plateNumber = DecodeBase64(sourcePlateNumber);

            var applyId = GetParameters("ApplyId");

            //检测车牌，并返回是否通过
            int result = new ValidationVehicleInfoBll().ValidationSD(plateNumber, applyId);
            // Both the decoded plate and the raw input are logged at error level on every call.
            Logger.Error(string.Format("调用：车牌号:{0} 原始数据：{1} 应用ID：{2}调用时间：{3}调用结果：{4}", plateNumber, sourcePlateNumber, applyId, DateTime.Now.ToString(), result), null);
            // Results 0 and 5 both count as passing; any other code returns status "false", and
            // errorType carries the code either way.
            if (result == 0 || result == 5)
                return new { status = "true", errorType = result, commond = "", dId = "" };
            else
                return new { status = "false", errorType = result, commond = "", dId = "" };
        }

        private static string DecodeBase64(string result)
        {
            return DecodeBase64(System.Text.Encoding.UTF8, result);
        }

        //Base64解密
        private static string DecodeBase64(System.Text.Encoding encode, string result)
        {
            string decode = "";
            // Here the Base64 parse is inside the try, so text that is not valid Base64 falls back
            // to the raw input; for example, "ab1" comes back as "AB1".
            try
            {
                byte[] bytes = Convert.FromBase64String(result);
                decode = encode.GetString(bytes);
            }
            catch
            {
                decode = result;
            }
            return decode.ToUpper();
        }
    }
}
