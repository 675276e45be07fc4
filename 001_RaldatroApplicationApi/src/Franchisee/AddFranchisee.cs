/*
 * Adds a franchisee from request parameters: type, name, coordinates, contact number, map type,
 * language, address and an uploaded image. These are all passed to AddFranchiseeBll. On failure,
 * the message and code set by the business layer become the response.
 */
using Raldatro.GpsBasicsBll.Franchisee;
using Raldatro.GpsModel.Responses;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Franchisee
{
    /// <summary>
    /// 添加加盟商
    /// </summary>
    [VerifyAuth(false)]
    public class AddFranchisee : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.AddFranchisee; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // code and msg start as 500 and an empty string and are passed by ref, so
            // AddFranchisee can overwrite them. Whatever they hold when it returns false is sent
            // back to the client.
            int code = 500;
            string msg = "";
            // int.Parse and double.Parse throw on a missing or malformed franchiseeType, lat or
            // lon, so a bad value in any of these three ends the request before the business call.
            var franchiseeType = int.Parse(GetParameters("franchiseeType"));//加盟商类型
            var franchiseeName = GetParameters("franchiseeName");//加盟商名字
            double lat = double.Parse(GetParameters("lat"));//纬度
            double lon = double.Parse(GetParameters("lon"));//经度
            string linkNumber = GetParameters("linkNumber");//号码
            string mapType = GetParameters("mapType");//地图类型
            string language = GetParameters("language");//语言
            ParametFileData fileData = GetFile("FileData");//图片
            string franchiseeAddr = GetParameters("franchiseeAddr");//地址
            AddFranchiseeBll AFBll = new AddFranchiseeBll();
            var c = AFBll.AddFranchisee(franchiseeType, franchiseeName, lat, lon, linkNumber, ref msg, ref code, mapType, language, fileData, franchiseeAddr);
            if (c)
            { return Response.Success(""); }
            else { return Response.Fail(msg, code); }
        }
    }
}
