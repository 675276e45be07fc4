/*
 * Adds one daily record for a vehicle, but only when the api parameter is empty or absent; any
 * other api value is rejected with code 500. The handler gathers an optional attachment list, the
 * VIN, content, fuel litres, money and remark. It validates Type against DailyEnum and passes
 * everything, with the logged-in user's id, to Brand4SServerBll.AddDailyRecord, then maps the
 * boolean result to success or 500.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel.Reports;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 添加维修保养里程油费
    /// </summary>
    [VerifyAuth(true)]
    public class Brand4AddDailyRecord : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Brand4AddDailyRecord; }
        }

        protected override object HandleRequest()
        {
            string api = string.IsNullOrEmpty(GetParameters("api")) ? "" : GetParameters("api");
            switch (api)
            {
                //添加日志
                case "":
                    DailyEnum T = 0;
                    string ListFile0 = GetParameters("ListFile");
                    List<ListFile> ListFiles = new List<ListFile>();
                    // Only a ListFile value longer than one character is deserialized. An empty or
                    // one-character value leaves ListFiles as an empty list.
                    if (ListFile0.Length > 1)
                        ListFiles = ListFile0.ToObject<List<ListFile>>();
                    var VINNumber = GetParameters("vINNumber");
                    var Content = GetParameters("Content");
                    // An empty FuelUpL becomes 0; any other value must be numeric or double.Parse
                    // throws.
                    var FuelUpL = string.IsNullOrEmpty(GetParameters("FuelUpL")) ? 0 : double.Parse(GetParameters("FuelUpL"));
                    // Money is multiplied by 100 before it is passed on, so 12.5 becomes 1250.
                    // Unlike FuelUpL it has no empty default, so a missing value throws.
                    var Money = double.Parse(GetParameters("Money")) * 100;
                    var Remark = GetParameters("Remark");
                    // Type is checked after the other fields have been parsed, so a bad Money
                    // value throws before TypeErr can be returned. Enum.TryParse accepts either a
                    // member name or a numeric string.
                    if (!Enum.TryParse(GetParameters("Type"), out T)) return Response.Fail("TypeErr", 500);
                    var success = new Brand4SServerBll().AddDailyRecord(T, VINNumber, Content, FuelUpL, Money, Remark, LogingSession.id, ListFiles);
                    if (success)
                    {
                        return Response.Success("");
                    }
                    return Response.Fail("", 500);
                default:
                    return Response.Fail("api 参数错误", 500);
            }


        }
    }
}
