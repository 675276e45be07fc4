/*
 * Keeps per-device values in the equipment record's extension data, keyed by macid. It issues a
 * Bluetooth root key once and reuses it afterwards, reads a set of named config values, and writes
 * one value. Each public instance method first looks up the user bound to the macid through
 * GpsUserBll and stops early if there is none. It then loads the equipment through the repository
 * factory from the service locator, and saves any write with a unit-of-work commit. A static
 * helper returns MD5 digests of a string in 16- and 32-character, lower- and upper-case forms.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.BetteryVConfig;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class SketServerBll
    {
        public string GetBleRootKey(string macid)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserrep = repFactory.CreateGpsUser();
            var gpsUser = new GpsUserBll().LoadByMacid(macid);
            if (gpsUser == null)
                return "";
            var gpsequipmentrep = repFactory.CreateGpsEquipment();
            //设备初始化密钥
            string rootKey = NewRootKey();
            var gpsEqui = gpsequipmentrep.Load(macid);
            if (gpsEqui != null)
            {
                var oldKey = gpsEqui.GetExtDataInfo("bleRootKey");
                // A stored value that is empty or shorter than 20 characters is replaced. Keys
                // from NewRootKey are 32 characters long, so once one is stored it is returned on
                // every later call.
                if (string.IsNullOrEmpty(oldKey) || oldKey.Length < 20)
                {
                    gpsEqui.SetExtDataInfo("bleRootKey", rootKey);
                    gpsequipmentrep.Update(gpsEqui);
                    repFactory.GetUnitOfWork().Commit();
                }
                else
                {
                    rootKey = oldKey;
                }
            }
            return rootKey;
        }
        /// <summary>
        /// 新的蓝牙根密钥：16字节随机数的十六进制
        /// </summary>
        internal static string NewRootKey()
        {
            byte[] keyBytes = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(keyBytes);
            }
            // For 16 bytes, BitConverter gives 47 characters such as "0A-1B-…". Removing the
            // dashes leaves 32 uppercase hex characters.
            return BitConverter.ToString(keyBytes).Replace("-", "");
        }
        public List<DeviceTypeExtendDto> GetEquipmentConfig(string macid, string[] keys)
        {
            List<DeviceTypeExtendDto> dtos = new List<DeviceTypeExtendDto>();
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserrep = repFactory.CreateGpsUser();
            var gpsUser = new GpsUserBll().LoadByMacid(macid);
            if (gpsUser == null)
                return dtos;
            var gpsequipmentrep = repFactory.CreateGpsEquipment();
            var gpsEqui = gpsequipmentrep.Load(macid);
            if (gpsEqui != null && gpsEqui.ExtData != null)
            {
                // Only keys with a non-empty value are added, in the order of keys, so missing
                // keys are left out rather than returned as empty entries.
                foreach (var item in keys)
                {
                    var v = gpsEqui.GetExtDataInfo(item);
                    if (!string.IsNullOrEmpty(v))
                    {
                        dtos.Add(new DeviceTypeExtendDto() { Key = item, Value = v });
                    }
                }
            }
            return dtos;
        }
        public ApiErrDto SetEquipmentConfig(string macid, string key, string value)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserrep = repFactory.CreateGpsUser();
            var gpsUser = new GpsUserBll().LoadByMacid(macid);
            // This check runs after the user lookup but before its null test. An empty key
            // therefore reports ParameterTypeNotFound even when the macid is unknown.
            if (string.IsNullOrEmpty(key))
                return ApiErrDto.ParameterTypeNotFound;
            if (gpsUser == null)
                return ApiErrDto.EquipmentNotFoundVehicle;
            var gpsequipmentrep = repFactory.CreateGpsEquipment();
            var gpsEqui = gpsequipmentrep.Load(macid);
            if (gpsEqui == null)
                return ApiErrDto.EquipmentNotFoundVehicle;
            gpsEqui.SetExtDataInfo(key, value);
            gpsequipmentrep.Update(gpsEqui);
            // Only a commit result above zero counts as success. A commit that reports zero gives
            // ServerError.
            return repFactory.GetUnitOfWork().Commit() > 0 ? ApiErrDto.Normal : ApiErrDto.ServerError;
        }

        #region md5
        /// <summary>
        /// 获取MD5
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static Md5HandleDto FGetMd5(string source)
        {
            //md5加密
            byte[] sor = Encoding.UTF8.GetBytes(source);
            MD5 md5 = MD5.Create();
            byte[] result = md5.ComputeHash(sor);
            StringBuilder strbul = new StringBuilder(40);
            // Each of MD5's 16 bytes becomes two lowercase hex digits, which gives the
            // 32-character form.
            for (int i = 0; i < result.Length; i++)
            {
                //加密结果"x2"结果为32位,"x3"结果为48位,"x4"结果为64位
                strbul.Append(result[i].ToString("x2"));
            }

            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            string pwd = "";
            // Takes bytes 4 to 11, the middle 8 of the digest, as 23 dashed characters, which
            // become 16 uppercase hex characters after the next line. This hash reads the
            // Encoding.Default bytes rather than UTF-8, so it matches the middle of the
            // 32-character form only when both encodings give the same bytes, as they do for
            // ASCII.
            pwd = BitConverter.ToString(x.ComputeHash(Encoding.Default.GetBytes(source)), 4, 8);
            pwd = pwd.Replace("-", "");
            return new Md5HandleDto
            {
                Md5min16 = pwd.ToLower(),//Md5小写16
                Md5max16 = pwd,//Md5大写16
                Md5min32 = strbul.ToString().ToLower(),//Md5小写32
                Md5max32 = strbul.ToString().ToUpper()//Md5大写32
            };

        }
        #endregion
    }
}
