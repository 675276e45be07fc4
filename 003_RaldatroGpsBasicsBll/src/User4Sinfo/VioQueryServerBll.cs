/*
 * Serves vehicle-file data and traffic-violation lookups for a customer's vehicles. The two
 * listing overloads page the vehicle files visible to a customer, oldest first, and map each one
 * to a flat row with null sub-objects replaced by empty ones. The second overload can narrow the
 * list to an exact match on one chosen field. QueryServiceInfo goes from a device id to its user
 * record's VIN, and from there to the vehicle file. RequestAggregationVioApi calls an external
 * violation service configured in app settings and turns its string fields into typed records.
 */
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Log;
using System;
using System.Collections.Generic;
using System.Configuration;
using Raldatro.Framework.Http.Web;
using System.Linq;
using System.Linq.Expressions;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Raldatro.Framework.Repositories;
using Raldatro.LocationExpandService.Address;
using Raldatro.GpsBasicsBll.UserInfo;


namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    public class VioQueryServerBll
    {
        /// <summary>
        /// 获取6S档案中的车辆列表（网页端）
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="currentPage"></param>
        /// <param name="ppage"></param>
        /// <returns></returns>
        public VioGetVehicleFilesDto GetVehicleFiles(Guid custid, int currentPage, int ppage)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var dalVehicle = factory.CreateVehicleFileList();

            int total0 = 0;
            // GetResult returns the requested page in AddTime order and fills total0, which is
            // reported as the total count of matching rows.
            var vehicles = dalVehicle.Page()
                .Where(row => row.UserList.Contains(custid)) //UserList中包含custid
                .OrderBy(m=>m.AddTime)
                .Size(ppage)
                .GetResult(out total0, currentPage);

            var voiVehicles = new List<VioVehicleFilesDto>();

            // Multiplying by 1.0 forces floating division so partial pages round up: total0 = 23
            // and ppage = 10 give 2.3, which becomes 3. ppage must be positive, because zero gives
            // an infinite or NaN value that Convert.ToInt32 rejects.
            int totalPageCount = Convert.ToInt32(Math.Ceiling(total0 / (ppage * 1.0)));
            foreach (var vehicle1 in vehicles)
            {
                 // Empty CarOwnerInfo and CarInfo stand in for missing ones, so the member reads
                 // below never dereference null.
                 var carOwnerinfo = vehicle1.CarOwnerInfo == null ? new CarOwnerInfo() : vehicle1.CarOwnerInfo;
                 var cinfo = vehicle1.CarInfo == null ? new CarInfo() : vehicle1.CarInfo;

                voiVehicles.Add(new VioVehicleFilesDto()
                {
                    VINNumber = vehicle1.VINNumber,   //物理识别号
                    OwnerName = carOwnerinfo.OwnerName.TrimNull(),    //机主姓名
                    OwnerTel =carOwnerinfo.OwnerTel.TrimNull(),      //机主电话                
                    Models = cinfo.Models.TrimNull(),             //厂牌型号
                    PlateNumber = cinfo.PlateNumber.TrimNull(),       //车牌号码
                    LimitedTimeExp =vehicle1.LimitedTimeExp.GetTime(),     //营运证截止日期
                     SecureTimeExp = vehicle1.SecureTimeExp.GetTime(),      //安全日期
                     MaintainTimeExp = vehicle1.MaintainTimeExp.GetTime(), //保养日期
                     AddTime = vehicle1.AddTime.GetTime(),            //入网时间   
                     VoiExpiration = vehicle1.VoiExpiration.GetTime(),      //营运证截止日期
                     ServerTime = DateTime.UtcNow.GetTime(),    //当前时间
                    UpBrand = cinfo.UpBrand.GetTime(),            //上牌时间
                    PurchaseDate = cinfo.PurchaseDate.GetTime(),    //购车时间
                });
            }

            return new VioGetVehicleFilesDto
            {
                total = total0,
                rows = voiVehicles,
                page = new Page
                {
                    currentPage = currentPage,
                    pageSize = vehicles.Count(),
                    totalCount = total0,
                    totalPageCount = totalPageCount
                }
            };

        }


        /// <summary>
        /// 获取6S档案中的车辆列表（网页端） 带查询语句
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="currentPage"></param>
        /// <param name="ppage"></param>
        /// <returns></returns>
        public VioGetVehicleFilesDto GetVehicleFiles(Guid custid, int currentPage, int ppage, int type, string info)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var dalVehicle = factory.CreateVehicleFileList();

            // The default filter is the customer restriction alone. It is kept when info is null
            // or empty, or when type is not 1 to 6, and the result then matches the first
            // overload.
            Expression<Func<VehicleFileList, bool>> expression = row => row.UserList.Contains(custid);

            if (!string.IsNullOrEmpty(info))
            {
                switch (type)
                {
                    // Every case replaces the whole expression and repeats the customer check, so
                    // narrowing never widens visibility. Matches are exact equality, with a null
                    // check on the owning sub-object before its field is read.
                    case 1:
                        //查询车牌号
                        expression = row => row.UserList.Contains(custid) && row.CarInfo != null && row.CarInfo.PlateNumber == info;
                        break;
                    case 2:
                        //证件号
                        expression = row => row.UserList.Contains(custid) && row.CarOwnerInfo != null && row.CarOwnerInfo.IDNumber == info;
                        break;
                    case 3:
                        //机主姓名
                        expression = row => row.UserList.Contains(custid) && row.CarOwnerInfo != null && row.CarOwnerInfo.OwnerName == info;
                        break;
                    case 4:
                        //联系电话
                        expression = row => row.UserList.Contains(custid) && row.CarOwnerInfo != null && row.CarOwnerInfo.OwnerTel == info;
                        break;
                    case 5:
                        //车架号
                        expression = row => row.UserList.Contains(custid) && row.VINNumber == info;
                        break;
                    case 6:
                        //行驶证号码
                        expression = row => row.UserList.Contains(custid) && row.CarInfo != null && row.CarInfo.RunningNumber == info;
                        break;
                    default:
                        break;
                }

            }

            int total0 = 0;
            var vehicles = dalVehicle.Page()
                .Where(expression) 
                .OrderBy(m => m.AddTime)
                .Size(ppage)
                .GetResult(out total0, currentPage);

            var voiVehicles = new List<VioVehicleFilesDto>();

            int totalPageCount = Convert.ToInt32(Math.Ceiling(total0 / (ppage * 1.0)));
            foreach (var vehicle1 in vehicles)
            {
                var carOwnerinfo = vehicle1.CarOwnerInfo == null ? new CarOwnerInfo() : vehicle1.CarOwnerInfo;
                var cinfo = vehicle1.CarInfo == null ? new CarInfo() : vehicle1.CarInfo;

                voiVehicles.Add(new VioVehicleFilesDto()
                {
                    VINNumber = vehicle1.VINNumber,   //物理识别号
                    OwnerName = carOwnerinfo.OwnerName.TrimNull(),    //机主姓名
                    OwnerTel = carOwnerinfo.OwnerTel.TrimNull(),      //机主电话                
                    Models = cinfo.Models.TrimNull(),             //厂牌型号
                    PlateNumber = cinfo.PlateNumber.TrimNull(),       //车牌号码
                    LimitedTimeExp = vehicle1.LimitedTimeExp.GetTime(),     //营运证截止日期
                    SecureTimeExp = vehicle1.SecureTimeExp.GetTime(),      //安全日期
                    MaintainTimeExp = vehicle1.MaintainTimeExp.GetTime(), //保养日期
                    AddTime = vehicle1.AddTime.GetTime(),            //入网时间   
                    VoiExpiration = vehicle1.VoiExpiration.GetTime(),      //营运证截止日期
                    ServerTime = DateTime.UtcNow.GetTime(),    //当前时间  
                    UpBrand = cinfo.UpBrand.GetTime(),            //上牌时间
                    PurchaseDate = cinfo.PurchaseDate.GetTime(),    //购车时间
                });
            }

            return new VioGetVehicleFilesDto
            {
                total = total0,
                rows = voiVehicles,
                page = new Page
                {
                    currentPage = currentPage,
                    pageSize = ppage,
                    totalCount = total0,
                    totalPageCount = totalPageCount
                }
            };

        }

        /// <summary>
        /// WEB服务信息对象赋值
        /// </summary>
        /// <param name="macid">设备唯一编码</param>
        /// <returns></returns>
        public VioServiceInfoDto QueryServiceInfo(string macid)
        {
            var ret = new VioServiceInfoDto();
            var userInfo = new GpsUserBll().LoadByMacid(macid);
            // Returns an empty result when no user is found for the device or the user has no VIN,
            // because the VIN is the only link to a vehicle file.
            if (userInfo == null || userInfo.VINNumber == null || userInfo.VINNumber == "")
                return ret;

            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var dalVehicles = factory.CreateVehicleFileList();
            var vehicle =
                dalVehicles.Query().Where(o => o.VINNumber == userInfo.VINNumber).FirstOrDefault();
            if (vehicle == null)
                return ret;


            ret.VINNumber = vehicle.VINNumber.TrimNull();    //物理识别号
            ret.City = vehicle.City.TrimNull();              //识别地区
            // CarInfo gets the same null substitute used in the listings.
            var cinfo = vehicle.CarInfo == null ? new CarInfo() : vehicle.CarInfo;
            ret.PlateNumber = cinfo.PlateNumber.TrimNull(); //车牌号码
            ret.EngineNumber = cinfo.EngineNumber.TrimNull();//发动机号

            return ret;
        }

        /// <summary>
        /// 聚合API违章查询对象赋值
        /// </summary>
        /// <param name="plateNumber">车牌号码</param>
        /// <param name="engineNumber">发动机号</param>
        /// <param name="vINNumber">识别代码(车架号)</param>
        /// <param name="city">识别地区</param>
        /// <returns></returns>
        public ViolationRecordDto RequestAggregationVioApi(string plateNumber, string engineNumber, string vINNumber, string city)
        {
            // A null response, from a failed or unparsable request, gives an empty record with no
            // list, reason or result code.
            var vioApi = RequestJuheApi(plateNumber, engineNumber, vINNumber, city);
            var record = new ViolationRecordDto();
            if (vioApi == null)
                return record;
            var lists = new List<ViolationInfo>();
            // Only result code "200" fills Lists. Any other code leaves Lists unset but still
            // copies reason and code, so callers can see why the query failed.
            if (vioApi.resultcode == "200")
            {        
                foreach (var i in vioApi.result.lists)
                {
                    lists.Add(new ViolationInfo()
                    {
                        Act = i.act,
                        Date = DateTime.Parse(i.date),
                        Area = i.area,
                        Code = i.code,
                        Fen = int.Parse(i.fen),
                        Money = i.money,
                        Handled = string.IsNullOrEmpty(i.handled) ? 2 : int.Parse(i.handled)
                    });
                }

                record.Lists = lists;
            }

            record.reason = vioApi.reason;
            record.resultcode = vioApi.resultcode;

            return record;

        }

        /// <summary>
        /// 请求聚合API违章查询接口并返回请求结果
        /// </summary>
        /// <param name="plateNumber">车牌号码</param>
        /// <param name="engineNumber">发动机号</param>
        /// <param name="vINNumber">识别代码(车架号)</param>
        /// <param name="city">识别地区</param>
        /// <returns></returns>
        private ViolationInfoApiDto RequestJuheApi(string plateNumber, string engineNumber, string vINNumber, string city)
        {
            // Both the key and the base address come from app settings. The query maps plate
            // number to hphm, engine number to engineno, VIN to classno, and city to city, and
            // always requests JSON.
            string vioKey = ConfigurationManager.AppSettings["VioKey"];

            string url = string.Format(ConfigurationManager.AppSettings["VioServerUrl"] + "/wz/query?dtype=json&key={0}&hphm={1}&engineno={2}&classno={3}&city={4}", vioKey, plateNumber, engineNumber, vINNumber, city);
            
            //返回对象
            ViolationInfoApiDto result = null;
            string resultStr = "";
            var dataFormat = new JsonDataFormat();
            // Any exception during the request or deserialization is caught and logged with the
            // raw text read so far, and the method returns null. resultStr is still empty if the
            // request itself failed, but it holds the body if only parsing failed.
            try
            {
                // The Visitor is disposed once the response text has been read, whether or not
                // parsing succeeds.
                using (Visitor visitor = new Visitor())
                {
                    resultStr =visitor.GetContent( url).GetText();
                    result = dataFormat.DeserializeObject<ViolationInfoApiDto>(resultStr);
                }
            }
            catch
            {
                Logger.ErrorFormat("请求聚合api违章查询出错：hphm={0},engineno={1},classno={2},city={3},result={4}", plateNumber, engineNumber, vINNumber, city, resultStr);
            }
            return result;
        }
    }
}
