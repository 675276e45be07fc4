/*
 * Builds a device's vehicle-health view from its stored hardware state, service configuration and
 * GPS status, plus a separate list of translated extension readings. GetCarHardWare parses the
 * comma-separated current fault ids, matches them against the fault-code repository, scores health
 * from the match count and copies PID readings and shifted timestamps into one DTO.
 * GetCarHardWareMax keeps extension entries whose keys have a translation, adds the state time
 * under P_00, and orders the output by the key list that the ObdCondition resource gives for the
 * language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.CarHardWare;
using Raldatro.GpsBasicsBll.CarHardWare;
using static Raldatro.XMLSystem.XMLAPI;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Framework.Infrastructure;


namespace Raldatro.GpsBasicsBll.Report
{
    public class GetCarHardWareBll
    {
        /// <summary>
        /// 汽车健康
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        public Raldatro.LocationService.Dtos.CarHardWare.CarHardWareDto GetCarHardWare(string macid, double timeZone, string language)
        {
            // The DTO is created outside the try, so any failure below is logged and the partly
            // filled DTO is returned instead of an exception.
            Raldatro.LocationService.Dtos.CarHardWare.CarHardWareDto entity = new Raldatro.LocationService.Dtos.CarHardWare.CarHardWareDto();
            try
            {
                CarHardWareState carHardWareState = new CarHardWareStateBll().LoadOrDefault(macid);

                Raldatro.LocationService.Infrastructure.IRepositoryFactory repositoryFactoryCarHardWare = ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
                IRepositoryLoad<Raldatro.GpsModel.States.GpsUserServerConfig, string> _GpsUserServerConfig = repositoryFactoryCarHardWare.CreateGpsUserServerConfig();
                GpsUserServerConfig m = new GpsUserServerConfigBll().LoadOrAdd(macid);
                GpsStatus gpsStatus = new Raldatro.GpsBasicsBll.Status.GpsStatusBll().LoadOrDefault(macid);
                // A null or empty CurCode gives no ids; otherwise every part must be an integer,
                // because int.Parse throws on a part such as the empty one in "12,,7", and the
                // catch then returns the DTO without fault rows or readings.
                string[] curCodes = string.IsNullOrEmpty(carHardWareState.CurCode) ? new string[0] : carHardWareState.CurCode.Split(',');
                int[] curCodeiIntAry = new int[curCodes.Length];
                for (int i = 0; i < curCodes.Length; i++)
                {
                    curCodeiIntAry[i] = int.Parse(curCodes[i]);
                }
               // Keeps repository codes whose Id is among the parsed ids, so ids with no record
               // drop out and an id listed twice still yields one row.
               var curCodeList = (from o in (ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>().CreateObdFaultCode()).Query() where curCodeiIntAry.Contains(o.Id) select o).ToList();

                List<ObdList> listObdList = new List<ObdList>();          
                foreach (var o in curCodeList)
                {
                    ObdList o_ = new ObdList();
                    o_.obdcode = o.Id.ToString();
                    o_.obdcodestr = o.ObdCodeStr;
                    o_.obddescription = o.GetDescr(language); 
                    listObdList.Add(o_);
                }

                int maintain = 100;

                entity.obdList.AddRange(listObdList);

                string restMaintainKilo = (m.ServiceInfo.MaintainMil - (gpsStatus.Mil.HasValue ? gpsStatus.Mil.Value : 0)).ToString() + "公里";
                string restMaintainTime = (m.ServiceInfo.MaintainTime.GetDateTime() - DateTime.UtcNow).Days.ToString() + "天";
                string inshuranceTime = m.ServiceInfo.InsuranceTime.GetDateTime() < DateTime.UtcNow ? "已过期" : m.ServiceInfo.InsuranceTime.GetDateTime().ToShortDateString();
                string limitTime = m.ServiceInfo.LimitedTime.GetDateTime() < DateTime.UtcNow ? "已过期" : m.ServiceInfo.LimitedTime.GetDateTime().ToShortDateString();
                // Health starts at 100 and loses 10 per matched code: 3 matches give 70, while 12
                // matches give -20, which the next line reports as "0".
                maintain = maintain - curCodeList.Count() * 10;
                string health = maintain < 0 ? "0" : maintain.ToString("F0");


                // The obd member is not a fault code: both code fields hold the health-score label
                // and the description holds the score.
                entity.obd.obdcode = "健康分数";
                entity.obd.obdcodestr = "健康分数";
                entity.obd.obddescription = health;

                entity.rows.macid = carHardWareState.Macid;
                // A PID with no value is reported as 0, so a missing reading and a real zero look
                // the same; speed below follows the same rule.
                entity.rows.P1 = carHardWareState.PId.P1.HasValue ? carHardWareState.PId.P1.Value : 0;
                entity.rows.P2 = carHardWareState.PId.P2.HasValue ? carHardWareState.PId.P2.Value : 0;
                entity.rows.P3 = carHardWareState.PId.P3.HasValue ? carHardWareState.PId.P3.Value : 0;
                entity.rows.P4 = carHardWareState.PId.P4.HasValue ? carHardWareState.PId.P4.Value : 0;
                entity.rows.P5 = carHardWareState.PId.P5.HasValue ? carHardWareState.PId.P5.Value : 0;
                entity.rows.P6 = carHardWareState.PId.P6.HasValue ? carHardWareState.PId.P6.Value : 0;
                entity.rows.P7 = carHardWareState.PId.P7.HasValue ? carHardWareState.PId.P7.Value : 0;
                entity.rows.P8 = carHardWareState.PId.P8.HasValue ? carHardWareState.PId.P8.Value : 0;
                entity.rows.P9 = carHardWareState.PId.P9.HasValue ? carHardWareState.PId.P9.Value : 0;
                entity.rows.P10 = carHardWareState.PId.P10.HasValue ? carHardWareState.PId.P10.Value : 0;
                entity.rows.P11 = carHardWareState.PId.P11.HasValue ? carHardWareState.PId.P11.Value : 0;
                entity.rows.P12 = carHardWareState.PId.P12.HasValue ? carHardWareState.PId.P12.Value : 0;
                entity.rows.P13 = carHardWareState.PId.P13.HasValue ? carHardWareState.PId.P13.Value : 0;
                entity.rows.P14 = carHardWareState.PId.P14.HasValue ? carHardWareState.PId.P14.Value : 0;
                entity.rows.P15 = carHardWareState.PId.P15.HasValue ? carHardWareState.PId.P15.Value : 0;
                entity.rows.P16 = carHardWareState.PId.P16.HasValue ? carHardWareState.PId.P16.Value : 0;
                entity.rows.P17 = carHardWareState.PId.P17.HasValue ? carHardWareState.PId.P17.Value : 0;
                entity.rows.P18 = carHardWareState.PId.P18.HasValue ? carHardWareState.PId.P18.Value : 0;
                entity.rows.P47 = carHardWareState.PId.P47.HasValue ? carHardWareState.PId.P47.Value : 0;
                entity.rows.speed = gpsStatus.Speed.HasValue ? gpsStatus.Speed.Value : 0;
                entity.rows.fraction = health;
                // Stored times are shifted by timeZone hours before formatting, e.g. 8 turns 02:00
                // into 10:00; ToString uses the current culture.
                entity.rows.StateTime = carHardWareState.StateTime.AddHours(timeZone).ToString();
                entity.rows.CurCodeTime = carHardWareState.CurCodeTime.AddHours(timeZone).ToString();
                entity.rows.HisCodeTime = carHardWareState.CurCodeTime.AddHours(timeZone).ToString();
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so callers get the DTO as filled up to the
                // failing step.
                Logger.Error(ex.Message, ex);
            }

            return entity;
        }

        /// <summary>
        /// 取汽车健康的扩展数据
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="timeZone"></param>
        /// <param name="lg"></param>
        /// <returns></returns>
        public List<ExtendedSpecialDto> GetCarHardWareMax(string macid, double timeZone, string lg) {
            // dicData keys entries so later writes such as P_00 replace earlier ones; lstData
            // carries the final order.
            Dictionary<string, ExtendedSpecialDto> dicData = new Dictionary<string, ExtendedSpecialDto>();
            List<ExtendedSpecialDto> lstData = new List<ExtendedSpecialDto>();
            Raldatro.LocationService.Infrastructure.IRepositoryFactory repositoryFactoryCarHardWare = ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();

            // There is no try/catch here, so load or translation failures reach the caller.
            CarHardWareState carHardWareState = new CarHardWareStateBll().LoadOrDefault(macid);

            //取扩展数据
            if (carHardWareState.ExtData != null && carHardWareState.ExtData.Count() > 0) {
                foreach (var dic in carHardWareState.ExtData) {
                    string _key_unit = string.Format("{0}_U", dic.Key);
                    //没有翻译的key不显示
                    string keyName = GetLanguage(lg, dic.Key);
                    // A lookup that returns the key unchanged counts as untranslated, and that
                    // entry is skipped.
                    if (dic.Key == keyName) {
                        continue;
                    }
                    string keyValue = dic.Value;
                    // Either branch leaves keyValue equal to this lookup result, so the shown
                    // value is whatever GetLanguage returns for the raw value.
                    string keyLa = GetLanguage(lg, dic.Value);
                    if (keyValue != keyLa) {
                        keyValue = keyLa;
                    }
                    //单位
                    string keyValue_unit = GetLanguage(lg, _key_unit);
                    // For key K the unit comes from resource K_U; if that lookup returns K_U
                    // unchanged, the unit is blanked so no suffix is shown.
                    if (_key_unit != keyValue_unit) {
                        _key_unit = keyValue_unit;
                    }
                    else {
                        _key_unit = "";
                    }
                    // Number keeps the raw key and Key the translated label; Value gets the unit
                    // after a space, e.g. 12 with unit V gives "12 V".
                    dicData[dic.Key] = new ExtendedSpecialDto() {
                        Number = dic.Key,
                        Key = keyName
                        //，单位不为空 加上单位
                        ,
                        Value = string.IsNullOrEmpty(_key_unit) ? keyValue : string.Format("{0} {1}", keyValue, _key_unit)
                    };
                }

                string key_P00 = "P_00";
                // Written after the loop, so a P_00 from ExtData is replaced by the shifted state
                // time; its label is kept even if untranslated.
                dicData[key_P00] = new ExtendedSpecialDto() {
                    Number = key_P00
                    , Key = GetLanguage(lg, key_P00)
                    , Value = carHardWareState.StateTime.AddHours(timeZone).ToString()
                };

                // The comma-separated ObdCondition text sets which entries appear and in what
                // order: unlisted entries are dropped, listed keys with no entry are skipped, and
                // a key listed twice is added twice.
                string[] obdKeys = GetLanguage(lg, "ObdCondition").Split(',');
                foreach(string str in obdKeys)
                {
                    ExtendedSpecialDto ex;
                    if (!dicData.TryGetValue(str, out ex))
                    {
                        continue;
                    }

                    lstData.Add(dicData[str]);
                }
            }

            return lstData;
        }


        /// <summary>
        /// 翻译
        /// </summary>
        /// <param name="language">语言</param>
        /// <param name="key">数据库对应的key</param>
        /// <returns></returns>
        private string GetLanguage(string language, string key) {
            // Callers compare the returned text with key to detect a missing translation.
            return Lang.getHashByKey(language, key, false);
        }
    }
}
