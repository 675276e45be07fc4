/*
 * Holds a set of request handlers, each deriving from ResponseOutput, that cover enterprise
 * records, points of interest, messages, balances and bills, vehicle locations, device command
 * lists, customer and product listings, and payment orders. Every handler overrides Method to
 * report the MethodEnum member it serves and implements HandleRequest, which reads request values
 * through GetParameters, calls one business-layer or service object, and shapes the result.
 * Results are returned as Response.Success or Response.Fail, as an OutputRow, as an anonymous
 * object, or as the business object itself, so response shapes differ from handler to handler.
 * Shared per-request state comes from LogingSession, whose id, language, timeZone and LoginType
 * are passed down in place of client-supplied values. The getAppUrl and getJsonTreeByUserType
 * handlers keep their output in CacheObjExpirePool so repeated calls skip the business layer until
 * the entry expires.
 */
using System;
using System.Collections.Generic;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.ToolKit.Cache;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.GpsBasicsBll.Multimedia;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.MultiMedia;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// Deletes an enterprise record; the extra attribute names the "id" request value as the one it
    /// applies to, alongside the auth and experience attributes.
    /// </summary>
    [VerifyAuth]
    [VerifyExperience]
    [VerifyCompanyOperation("id")]
    public class deleteEnterprise : ResponseOutput
    {
        /// <summary>
        /// Reports which MethodEnum member this handler answers to; each handler below overrides it
        /// the same way with its own member.
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.deleteEnterprise; }
        }

        protected override object HandleRequest()
        {
            // A missing or malformed id makes the Guid constructor throw FormatException before
            // the business layer is reached.
            Guid id = new Guid(GetParameters("id"));
            DeleteEnterpriseBll deleteEnterpriseBll = new DeleteEnterpriseBll();
            // The logged-in account's id is passed as the acting user, so the caller cannot name a
            // different actor.
            int resultid = deleteEnterpriseBll.DeleteEnterprise(id, LogingSession.id);
            // Only a return value of exactly 1 counts as success, and Success is the string "true"
            // or "false" rather than a boolean; for example a result of 0 gives Success "false"
            // with ID 0, and the raw number is always echoed back as ID.
            return new { Success = resultid == 1 ? "true" : "false", ID = resultid };
        }
    }

    [VerifyAuth]
    [VerifyExperience]
    public class deletePoi : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.deletePoi; }
        }

        protected override object HandleRequest()
        {
            // The delete string is handed to the business layer unparsed, so its format is decided
            // there.
            string deletePoiStr = GetParameters("deletePoiStr");
            DeletePoiBll deletePoiBll = new DeletePoiBll();
            bool result = deletePoiBll.DeletePoiInfo(deletePoiStr);
            // The business layer's boolean is mapped straight to an empty success or a 500
            // failure, with no message in either case.
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }

    [VerifyAuth]
    public class deleteUserAllMsg : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.deleteUserAllMsg; }
        }

        protected override object HandleRequest()
        {
            // The receiver id must parse as a Guid; deleteID is passed through as a raw string.
            Guid receive_id = new Guid(GetParameters("receive_id"));
            string deleteID = GetParameters("deleteID");
            DeleteUserAllMsgBll deleteUserAllMsgBll = new DeleteUserAllMsgBll();
            int? count = deleteUserAllMsgBll.DeleteUserAllMsgInfo(receive_id, deleteID);
            // A null count is the failure signal; a count of 0 still produces Success true with
            // Count 0.
            if (count != null)
            {
                return new
                {
                    Success = true,
                    Count = count
                };
            }
            else
            {
                // The failure object carries no Count member, so clients must check Success before
                // reading Count.
                return new
                {
                    Success = false,
                };
            }
        }
    }

    [VerifyAuth]
    public class GetAccountIp : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAccountIp; }
        }

        protected override object HandleRequest()
        {
            // An absent or empty id becomes Guid.Empty rather than an error, so the business layer
            // decides what an empty account id means.
            Guid gpsUserID = string.IsNullOrEmpty(GetParameters("id")) ? Guid.Empty : new Guid(GetParameters("id"));
            GetAccountIpBll getAccountIpBll = new GetAccountIpBll();
            string ip = getAccountIpBll.GetAccountIp(gpsUserID);
            return Response.Success(new
            {
                IP = ip
            });

        }
    }

    /// <summary>
    /// Looks up app download addresses and serves them from an in-process expiring cache.
    /// </summary>
    [VerifyAuth(false)]
    public class getAppUrl : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getAppUrl; }
        }

        protected override object HandleRequest()
        {
            // The cache key is only the handler's full type name, so one cached entry is shared by
            // every caller regardless of who is logged in.
            string key = this.GetType().FullName;
            CacheObjExpirePool cacheObjExpirePool = new CacheObjExpirePool();
            object returnValue = cacheObjExpirePool.Get(key);
            if (returnValue != null)
            {
                // A cache hit returns the stored JSON string as is, without calling the business
                // layer.
                return returnValue;
            }

            // The result is serialized to a JSON string before caching, so a fresh response and a
            // cached one have the same form.
            returnValue = new OutputRow(true, 200, "", new GetAppUrlBll().GetAppUrlInfo()).ToJson();
            // The entry is stored with an expiry argument of 3600 * 1; after it lapses the next
            // request rebuilds it.
            cacheObjExpirePool.Set(key, returnValue, 3600 * 1);
            return returnValue;
        }
    }

    [VerifyAuth]
    public class GetBalance : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetBalance; }
        }

        protected override object HandleRequest()
        {
            GetBalanceBll getBalanceBll = new GetBalanceBll();
            // The balance is always looked up for the logged-in account, never for an id from the
            // request.
            string balance = getBalanceBll.GetBalance(LogingSession.id);
            string temp = XMLAPI.confings("PhoneSMSUnitPrise");
            // When the config entry is absent the default "0.20,0.10" applies; whatever is used
            // must hold at least two comma-separated values, since both index 0 (phone) and index
            // 1 (SMS) are read.
            temp = temp ?? "0.20,0.10";
            string[] phoneSmsUnitPrise = temp.Split(',');
            string appName = GetParameters("appName");
            // The appName request value is used as the config key for the unit price, falling back
            // to "60" when that key has no value.
            string unitPrise = XMLAPI.confings(appName);
            unitPrise = unitPrise ?? "60";
            // Only an empty balance string is treated as failure and turned into a 500.
            if (balance != "")
            {
                return Response.Success("", new
                {
                    Balance = balance,
                    phoneUnitPrise = phoneSmsUnitPrise[0],
                    smsUnitPrice = phoneSmsUnitPrise[1],
                    unitPrice = unitPrise
                });
            }
            else
            {
                return Response.Fail("", 500);
            }
        }
    }

    [VerifyAuth]
    public class GetBill : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetBill; }
        }

        protected override object HandleRequest()
        {
            // Paging defaults to page 1 with 20 rows; a non-numeric index or size makes int.Parse
            // throw.
            int index = string.IsNullOrEmpty(GetParameters("index")) ? 1 : int.Parse(GetParameters("index"));
            int size = string.IsNullOrEmpty(GetParameters("size")) ? 20 : int.Parse(GetParameters("size"));
            GetBillBll getBillbll = new GetBillBll();
            List<CLBGetBillsDto> result = getBillbll.GetBill(LogingSession.id, index, size);
            // A null list means failure, while an empty list still succeeds with an empty array.
            return result != null ? Response.Success("", result.ToArray()) : Response.Fail("", 500);
        }
    }

    [VerifyAuth]
    public class getCarLocation : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getCarLocation; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string mapType = GetParameters("mapType");
            // The alarm time string is converted with the GetDateTime extension and passed on with
            // the session's language and time zone.
            var alarmTime = GetParameters("alarmTime").GetDateTime();
            GetCarLocationBll gpsPositionBaseBLL = new GetCarLocationBll();
            GetCarLocationDto getCarLocationDto = gpsPositionBaseBLL.GetCarLocationInfo(macid, mapType,
                LogingSession.language, LogingSession.timeZone, alarmTime);
            // A null result gets a fixed failure message and status 500.
            if (getCarLocationDto == null)
                return Response.Fail("取车辆最新位置失败！", 500);
            else
            {
                // Success is wrapped in an OutputRow directly rather than through
                // Response.Success.
                return new OutputRow(true, 200, "", getCarLocationDto);
            }
        }
    }

    [VerifyAuth]
    public class GetCarLocationGAB : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetCarLocationGAB; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string mapType = GetParameters("mapType");
            GetCarLocationGABBll getCarLocationBLL = new GetCarLocationGABBll();
            // Unlike getCarLocation, this lookup passes only the device id, map type and session
            // language, with no time zone or alarm time.
            GetCarLocationGABDto getCarLocationGABDto = getCarLocationBLL.GetCarLocationInfo(macid, mapType, LogingSession.language);
            if (getCarLocationGABDto == null)
                return Response.Fail("", 500);
            else
                return Response.Success("获取列表成功", getCarLocationGABDto);
        }
    }

    [VerifyAuth]
    [Obsolete("要修改未使用")]
    public class getCityList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.getCityList;
            }
        }
        protected override object HandleRequest()
        {
            GetCityListBll getCityListBll = new GetCityListBll();
            // The success envelope is built inline with a hard-coded Status 200 rather than
            // through Response.Success.
            return new
            {
                Success = true,
                Status = 200,
                Message = "取城市列表成功",
                datas = getCityListBll.GetCityInfo().ToArray()
            };
        }
    }

    [VerifyAuth]
    public class getCode : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getCode; }
        }

        protected override object HandleRequest()
        {
            // The GpsUser repository comes from the service locator's repository factory and is
            // used only to load the user's macid.
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repositoryGpsUser = repositoryFactory.CreateGpsUser();
            Guid userId = new Guid(GetParameters("user_id"));
            GpsUser gpsUser = repositoryGpsUser.Load(userId);
            string type = GetParameters("type");
            GetCodeBll bll = new GetCodeBll();
            // The command lookup takes the user id, that user's macid, the session language and
            // the requested type, and returns a dictionary of message keys to command rows.
            Dictionary<string, List<string[]>> result = bll.GetCodeInfo(userId, gpsUser.macid, LogingSession.language, type);
            if (result == null)
            {
                return new
                {
                    Success = false
                };
            }
            else
            {
                var list = new List<object>();
                // msg is overwritten on each dictionary entry, so it ends as the key of the last
                // entry enumerated.
                var msg = "";
                foreach (var item in result)
                {
                    msg = item.Key;
                    foreach (string[] t in item.Value)
                    {
                        // Each row must have at least two elements: index 0 is the command and
                        // index 1 its description. For example {"A": [["c1","d1"]], "B":
                        // [["c2","d2"]]} yields Message "B" and two list items.
                        list.Add(new { Command = t[0], Describe = t[1] });
                    }
                }
                // The message is placed both at the top level and inside data.
                return new
                {
                    Success = true,
                    Message = msg,
                    data = new { Message = msg, list = list.ToArray() }
                };
            }
        }
    }

    /// <summary>
    /// 获取当前登录用户的用户信息
    /// </summary>
    [VerifyAuth]
    public class getCurrentLoginObj : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getCurrentLoginObj; }
        }

        protected override object HandleRequest()
        {
            // The placeholder object is replaced in both branches below.
            object obj = new object();
            // USER logins are looked up through the user-sort business object; every other login
            // type goes through the user-info one, both keyed on the session id.
            if (LogingSession.LoginType == LoginTypeEnum.USER)
            {
                GetUserSortInfoBll getUserSortInfoBll = new GetUserSortInfoBll();
                obj = getUserSortInfoBll.GetUserSortById(LogingSession.id);
            }
            else
            {
                GetUserInfoBll getUserInfoBll = new GetUserInfoBll();
                obj = getUserInfoBll.GetUserById(LogingSession.id);
            }
            // The single result is wrapped in a one-element datas array, and Success is the string
            // "true".
            return new
            {
                Success = "true",
                Status = 200,
                Message = "单个用户",
                datas = new object[1] { obj },
                type = LogingSession.LoginType.ToString(),
                userID = LogingSession.id
            };
        }
    }

    [VerifyAuth]
    public class getUserAndGpsInfoByIDsUtc : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getUserAndGpsInfoByIDsUtc; }
        }

        protected override object HandleRequest()
        {
            try
            {
                string school_id = GetParameters("school_id");
                string custid = GetParameters("custid");
                string mapType = GetParameters("mapType");
                string option = GetParameters("option");
                // userIDs takes priority; when it is empty the single user_id value is used
                // instead.
                string userIDs = string.IsNullOrEmpty(GetParameters("userIDs")) ? GetParameters("user_id") : GetParameters("userIDs");
                TrackManage trackManage = new TrackManage();
                return trackManage.GetUserAndGpsInfoByIDsUtc(userIDs, option, mapType);
            }
            catch (Exception e)
            {
                // Any exception thrown while reading parameters or building the track data becomes
                // a 500 failure carrying the exception's message.
                return Response.Fail(e.Message, 500);
            }
        }
    }

    [VerifyAuth]
    public class GETCUSTODY : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GETCUSTODY; }
        }

        protected override object HandleRequest()
        {
            Guid userid = new Guid(GetParameters("user_id"));
            GETCUSTODYBll getDOorPOorSTbll = new GETCUSTODYBll();
            // The business layer's result is returned as is, with no success envelope added here.
            return getDOorPOorSTbll.GetCustodyInfo(userid);
        }
    }

    [VerifyAuth]
    public class getCustomManage : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getCustomManage; }
        }

        protected override object HandleRequest()
        {
            var getCustomManageParameterDto = new GetCustomManageParameterDto();
            var getCustomManageBll = new GetCustomManageBll();
            // Paging inputs get defaults: info "", ppage 0, custid Guid.Empty, currentPage 1 and
            // total 0, while cPage is passed through unchecked.
            getCustomManageParameterDto.info = string.IsNullOrEmpty(GetParameters("info")) ? "" : GetParameters("info");
            getCustomManageParameterDto.ppage = string.IsNullOrEmpty(GetParameters("ppage")) ? 0 : int.Parse(GetParameters("ppage"));
            getCustomManageParameterDto.custid = string.IsNullOrEmpty(GetParameters("custid")) ? Guid.Empty : new Guid(GetParameters("custid"));
            // With no school_id the logged-in account's id is used as the enterprise to list.
            getCustomManageParameterDto.school_id = string.IsNullOrEmpty(GetParameters("school_id")) ? LogingSession.id : new Guid(GetParameters("school_id"));
            getCustomManageParameterDto.currentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : Convert.ToInt32(GetParameters("currentPage"));
            getCustomManageParameterDto.cPage = GetParameters("cPage");
            getCustomManageParameterDto.total = string.IsNullOrEmpty(GetParameters("total")) ? 0 : int.Parse(GetParameters("total"));
            // The session time zone is passed so the business layer can adjust returned times.
            GetUserSortManageListDto getUserSortManageListDto = getCustomManageBll.GetCustomManage(getCustomManageParameterDto, LogingSession.timeZone);
            return getUserSortManageListDto;
        }
    }

    [VerifyAuth]
    public class GetDataAndPlaceOrder : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetDataAndPlaceOrder; }
        }

        protected override object HandleRequest()
        {
            int httpStatus = 500;
            string message = "";
            // An absent totalFee counts as 0; a non-numeric value makes double.Parse throw.
            double totalFee = string.IsNullOrEmpty(GetParameters("totalFee")) ? 0 : double.Parse(GetParameters("totalFee"));
            // Math.Round is applied before the cast because binary doubles often fall just below
            // the exact value: 19.99 * 100 evaluates to about 1998.9999999999998, which rounds to
            // 1999, while a plain cast would give 1998.
            int price = (int)Math.Round(totalFee * 100); //以分为整数
            string macid = GetParameters("macid");
            string appName = GetParameters("appName"); //应用类型
            string body = GetParameters("body");//OpenGpsPlat充值或OpenGpsTracker充值
            string attach = GetParameters("attach");//可以在充值时自定义信息
            GetDataAndPlaceOrderBll getDataAndPlaceOrderBll = new GetDataAndPlaceOrderBll();
            // httpStatus and message are passed by reference so the business layer can replace the
            // defaults of 500 and "" with its own failure details.
            WeChatPayResultDto weChatPayResult = getDataAndPlaceOrderBll.GetDataAndPlaceOrder(macid, price, ref httpStatus,
                LogingSession.LoginType, ref message, LogingSession.id, appName, body, attach);
            if (weChatPayResult != null)
            {
                return Response.Success("", weChatPayResult);
            }
            else
            {
                // On a null payment result the status and message come from whatever the business
                // layer left in the ref values.
                return Response.Fail(message, httpStatus);
            }

        }
    }

    [VerifyAuth]
    public class getEnterpriseByID : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getEnterpriseByID; }
        }

        protected override object HandleRequest()
        {
            Guid id = new Guid(GetParameters("id"));
            GetEnterpriseByIDBll getEnterpriseByIDBll = new GetEnterpriseByIDBll();
            GetEnterpriseByIDDto info = getEnterpriseByIDBll.GetEnterpriseByID(id);
            // The lookup is reported as success whatever it returns, including a null info.
            return Response.Success("", info);
        }
    }

    /// <summary>
    /// Returns enterprise count figures; the extra attribute names school_id as the value it
    /// applies to.
    /// </summary>
    [VerifyAuth]
    [VerifyCompanyOperation("school_id")]
    public class getEntrpriseNumInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getEntrpriseNumInfo; }
        }

        protected override object HandleRequest()
        {
            Guid school_id = new Guid(GetParameters("school_id"));
            GetEntrpriseNumInfoBll getEntrpriseNumInfoBll = new GetEntrpriseNumInfoBll();
            // Both the session id and the requested school_id are passed, so the counts are scoped
            // by the logged-in account.
            GetEntrpriseNumInfoDto getEntrpriseNumInfoDto = getEntrpriseNumInfoBll.GetEntrprise(LogingSession.id, school_id);
            try
            {
                // lang translates the grade text; the empty catch absorbs any failure here,
                // leaving grade as the business layer returned it.
                getEntrpriseNumInfoDto.grade = lang(getEntrpriseNumInfoDto.grade);
            }
            catch
            {
            }
            return getEntrpriseNumInfoDto;
        }
    }

    [VerifyAuth]
    public class getFenceInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getFenceInfo; }
        }

        protected override object HandleRequest()
        {
            string user_id = GetParameters("user_id");
            string mapType = GetParameters("mapType");
            string option = GetParameters("option");
            GetFenceInfoBll getFenceBll = new GetFenceInfoBll();
            // Fences are fetched for the requested user with the map type and session language; a
            // null list is treated as a query failure.
            List<GetFenceInfoBllDot> list = getFenceBll.GetFenceList(user_id, mapType, LogingSession.language);
            if (list == null)//查询围栏信息为空
                return Response.Fail("", 500);
            else
                return new
                {
                    Success = true,
                    dates = list.ToArray()
                };
        }
    }

    [VerifyAuth]
    public class getFullName : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getFullName; }
        }

        protected override object HandleRequest()
        {
            Guid custid = new Guid(GetParameters("custid"));
            GetFullNameBll getFullNameBll = new GetFullNameBll();
            // The custid must parse as a Guid; the business layer's list is returned as a bare
            // array without an envelope.
            return getFullNameBll.GetFullNameInfo(custid).ToArray();
        }
    }

    [VerifyAuth]
    public class getImgList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getImgList; }
        }

        protected override object HandleRequest()
        {
            int currentPage = int.Parse(string.IsNullOrEmpty(GetParameters("currentPage")) ? "1" : GetParameters("currentPage"));//第几页
            Guid userid = new Guid(GetParameters("userid"));//用户id
            DateTime mintime = GetParameters("minTime").GetDateTime();
            // Count has no default, so a missing value makes int.Parse throw.
            int count = int.Parse(GetParameters("Count"));
            GpsPictureListBll gpsPicListBll = new GpsPictureListBll();
            List<GpsPicList> gpsPicList = gpsPicListBll.GetList(userid, mintime, count);
            var list = new List<object>();
            foreach (GpsPicList p in gpsPicList)
            {
                // Time shifts the stored Addtime by the session time zone in hours, so 02:00 with
                // timeZone 8 becomes 10:00, while Time2 is computed from the unshifted Addtime.
                list.Add(new { macid = p.Id, PicName = p.PicName, Time = p.Addtime.AddHours(LogingSession.timeZone), Time2 = p.Addtime.GetTime() });
            }
            return new
            {
                Count = gpsPicList.Count,
                Success = true,
                Value = list
            };
        }
    }

    [VerifyAuth]
    public class getIndexLocalAlarmInfoUtc : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getIndexLocalAlarmInfoUtc; }
        }

        protected override object HandleRequest()
        {
            string school_id = GetParameters("school_id");
            string type_id = GetParameters("type_id");
            return "";
        }
    }

    [VerifyAuth]
    public class getJsonTreeByUserType : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getJsonTreeByUserType; }
        }

        protected override object HandleRequest()
        {
            string appType = GetParameters("appType");


            // Only "web", in any letter case, takes the first branch; every other appType value
            // reads mactypeId instead.
            if (appType.ToLower() == "web")
            {
                string userType = GetParameters("userType");

                //缓存key
                string key = string.Format("{0}:userType:{1}", this.GetType().FullName, userType);

                CacheObjExpirePool cacheObjExpirePool = new CacheObjExpirePool();

                object returnValue = cacheObjExpirePool.Get(key);

                if (returnValue != null)
                {
                    return returnValue;
                }


                // The web branch caches and returns the business layer's string unwrapped, unlike
                // the other branch.
                string result = new GpsDeviceTypeBll().GetMacTypeByMacId(userType);

                // The entry is stored with an expiry argument of 77.
                cacheObjExpirePool.Set(key, result, 77);
                return result;
            }
            else
            {

                //缓存key
                string parental = GetParameters("mactypeId");
                // This branch keys the cache on mactypeId with a different prefix, so its entries
                // cannot collide with the web branch's.
                string key = string.Format("{0}:mactypeId:{1}", this.GetType().FullName, parental);

                CacheObjExpirePool cacheObjExpirePool = new CacheObjExpirePool();

                object returnValue = cacheObjExpirePool.Get(key);

                if (returnValue != null)
                {
                    return returnValue;
                }

                // The command list is wrapped in a success envelope and serialized before caching,
                // so hits and misses return the same JSON string.
                string result = Response.Success("", new GpsDeviceTypeBll().GetMacTypeCmd(parental)).ToJson();

                cacheObjExpirePool.Set(key, result, 77);
                return result;
            }
        }
    }

    [VerifyAuth]
    public class getNewAddedCustomManage : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getNewAddedCustomManage; }
        }

        protected override object HandleRequest()
        {
            var getCustomManageParameterDto = new GetCustomManageParameterDto();
            var getNewAddedCustomManageBll = new GetNewAddedCustomManageBll();
            getCustomManageParameterDto.info = string.IsNullOrEmpty(GetParameters("info")) ? "" : GetParameters("info");
            getCustomManageParameterDto.ppage = string.IsNullOrEmpty(GetParameters("ppage")) ? 0 : int.Parse(GetParameters("ppage"));
            getCustomManageParameterDto.custid = string.IsNullOrEmpty(GetParameters("custid")) ? Guid.Empty : new Guid(GetParameters("custid"));
            getCustomManageParameterDto.school_id = string.IsNullOrEmpty(GetParameters("school_id")) ? LogingSession.id : new Guid(GetParameters("school_id"));
            getCustomManageParameterDto.currentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : Convert.ToInt32(GetParameters("currentPage"));
            getCustomManageParameterDto.cPage = GetParameters("cPage");
            getCustomManageParameterDto.total = string.IsNullOrEmpty(GetParameters("total")) ? 0 : int.Parse(GetParameters("total"));
            // With no begin or end the window is the last day up to now; a request at 10:00 with
            // neither set covers 10:00 the previous day to 10:00, measured by the server's local
            // clock rather than the session time zone.
            getCustomManageParameterDto.BeginTime = string.IsNullOrEmpty(GetParameters("begin")) ? DateTime.Now.AddDays(-1) : GetParameters("begin").GetDateTime();
            getCustomManageParameterDto.EndTime = string.IsNullOrEmpty(GetParameters("end")) ? DateTime.Now : GetParameters("end").GetDateTime();
            // Apart from the time window, the parameters follow the same defaults as
            // getCustomManage.
            GetUserSortManageListDto getUserSortManageListDto = getNewAddedCustomManageBll.GetNewAddedCustomManage(getCustomManageParameterDto, LogingSession.timeZone);
            return getUserSortManageListDto;
        }
    }

    /// <summary>
    /// Lists products for an enterprise; the extra attribute names custid as the value it applies
    /// to.
    /// </summary>
    [VerifyAuth]
    [VerifyCompanyOperation("custid")]
    public class getProductManage : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getProductManage; }
        }

        protected override object HandleRequest()
        {
            GetProductManageBll getProductManageBll = new GetProductManageBll();

            GetProductManageParameterDto parameter = new GetProductManageParameterDto();
            Guid userId = LogingSession.id;
            // Search text is trimmed before use, unlike in the customer listings.
            parameter.info = string.IsNullOrEmpty(GetParameters("info")) ? "" : GetParameters("info").Trim();
            parameter.ppage = string.IsNullOrEmpty(GetParameters("ppage")) ? 0 : Convert.ToInt32(GetParameters("ppage"));
            parameter.custid = string.IsNullOrEmpty(GetParameters("custid")) ? Guid.Empty : new Guid(GetParameters("custid"));
            // With no school_id the logged-in account's id stands in, as in the customer listings.
            parameter.school_id = string.IsNullOrEmpty(GetParameters("school_id")) ? userId : new Guid(GetParameters("school_id"));
            parameter.currentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : Convert.ToInt32(GetParameters("currentPage"));
            parameter.cPage = GetParameters("cPage");
            parameter.total = string.IsNullOrEmpty(GetParameters("total")) ? 0 : Convert.ToInt32(GetParameters("total"));
            // Sort key and direction default to 0 when absent, and Convert.ToInt32 throws on
            // non-numeric input.
            int sortKey = string.IsNullOrEmpty(GetParameters("sortKey")) ? 0 : Convert.ToInt32(GetParameters("sortKey"));
            int sortValue = string.IsNullOrEmpty(GetParameters("sortValue")) ? 0 : Convert.ToInt32(GetParameters("sortValue"));
            // The session id is passed alongside the parameter object, so the listing is scoped by
            // the logged-in account.
            GetProductManageDto result = getProductManageBll.GetProductManage(userId, parameter, LogingSession.timeZone, sortKey, sortValue);
            return result;
        }
    }

    [VerifyAuth]
    public class getProductTotal : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getProductTotal; }
        }

        protected override object HandleRequest()
        {
            string custid = GetParameters("custid");
            GpsUserSortBll gpsUserSortBll = new GpsUserSortBll();
            return new
            {
                Success = true,
                productTotal = gpsUserSortBll.GetUserSortCount(Guid.Parse(custid)).EquipmentTotalQuantity
            };
        }
    }

    [VerifyAuth]
    public class GetPushAlarmSwitch : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetPushAlarmSwitch; }
        }

        protected override object HandleRequest()
        {
            GetPushAlarmSwitchBll getPushAlarmSwitchBll = new GetPushAlarmSwitchBll();
            // The login type is passed with the session id, so which switch set is read depends on
            // the kind of account.
            List<int> list = getPushAlarmSwitchBll.GetPushAlarmSwitch(LogingSession.id, LogingSession.LoginType);
            return list != null ? Response.Success("", list.ToArray()) : Response.Fail("", 500);
        }
    }

    [VerifyAuth]
    public class GetRechargeFailList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetRechargeFailList; }
        }

        protected override object HandleRequest()
        {
            GetRechargeFailListBll getRechargeFailListBll = new GetRechargeFailListBll();
            // Only the session time zone is passed, so the list is not filtered by the logged-in
            // account here.
            List<RechargeFailListDto> listRechargeFailList = getRechargeFailListBll.GetRechargeFailList(LogingSession.timeZone);
            return listRechargeFailList != null ? Response.Success("", listRechargeFailList.ToArray()) : Response.Fail("", 500);
        }
    }

    [VerifyAuth]
    public class GetRechargeState : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetRechargeState; }
        }

        protected override object HandleRequest()
        {
            // The client's orderId value is used as the outgoing trade number for the recharge
            // lookup.
            string outTradeNo = GetParameters("orderId");
            GetRechargeStateBll getRechargeStateBll = new GetRechargeStateBll();
            var result = getRechargeStateBll.GetRechargeState(outTradeNo);
            if (result) return Response.Success("");
            return Response.Fail("", 500);
        }
    }

    [VerifyAuth]
    public class GetServiceProviderInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetServiceProviderInfo; }
        }

        protected override object HandleRequest()
        {
            string msg = "";
            GetServiceProviderInfoBll getServiceProviderInfoBll = new GetServiceProviderInfoBll();
            // msg is filled by reference by the business layer and becomes the failure message
            // when no provider info is found.
            GetServiceProviderInfoDto getServiceProviderInfoDto = getServiceProviderInfoBll.GetServiceProviderInfo(LogingSession.id, LogingSession.LoginType,ref msg);
            return getServiceProviderInfoDto != null ? Response.Success("", getServiceProviderInfoDto) : Response.Fail(msg, 500);
        }
    }











}
