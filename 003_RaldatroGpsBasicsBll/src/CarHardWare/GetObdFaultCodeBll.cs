/*
 * Looks up OBD fault-code records by numeric id and converts between five-character codes such as
 * P0301 and their packed integer form. LoadOrDefaultDict fetches stored records through a
 * repository obtained from the service locator, then adds a default record for each requested id
 * that was not found. LoadOrDefault returns just that dictionary's values. The two
 * GetOBDValueByCode overloads map in opposite directions: the leading letter plus the second
 * character fill the top four bits, and the last three hex digits fill the low twelve.
 */
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.CarHardWare
{
    public class GetObdFaultCodeBll
    {
        /// <summary>
        /// The list comes from dictionary values, so it holds one entry per distinct id, in no
        /// guaranteed order.
        /// </summary>
        public List<ObdFaultCode> LoadOrDefault(int[] ids)
        {
            var dict = LoadOrDefaultDict(ids);

            if(dict.Count == 0)
                return new List<ObdFaultCode>();

            return dict.Values.ToList();
        }

        public Dictionary<int, ObdFaultCode> LoadOrDefaultDict(int[] ids)
        {
            var result = new Dictionary<int, ObdFaultCode>();
            // For an empty id array, an empty dictionary is returned and the repository is never
            // created.
            if (ids.Length == 0)
                return result;

            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var obdFaultCodeRepository = repFactory.CreateObdFaultCode();
            ObdFaultCode[] obdFaultCodes = obdFaultCodeRepository.Load(ids);

            // Stored records are keyed by their own Id, so a later record with the same Id
            // replaces an earlier one.
            foreach (var item in obdFaultCodes)
                result[item.Id] = item;

            // Each id with no stored record gets a default whose ObdCodeStr is decoded from the id
            // and whose Data is empty. Repeated ids produce a single entry.
            foreach (int id in ids)
            {
                if (result.ContainsKey(id))
                {
                    continue;
                }

                result[id] = new ObdFaultCode() { Id = id, ObdCodeStr = GetOBDValueByCode(id), Data = new Dictionary<string, string>() };
            }
            return result;
        }

        /// <summary>
        /// 将故障码转为OBD码
        /// </summary>
        /// <param name="obdCode">故障码</param>
        /// <returns></returns>

        public static int GetOBDValueByCode(string obdCode)
        {
            if(obdCode.Length != 5)
            {
                return -1;
            }
            // Example: for "C1234", j = 1 and the C case adds 4. Then 5 << 12 = 20480, plus 0x234
            // = 564, gives 21044. Input that is not five characters long, or that starts with
            // another letter, returns -1.
            int j = (int)(obdCode[1]-'0');
            switch (obdCode.Substring(0,1))
            {
                case "P":
                    j = j;break;
                case "C":
                    j = (j + 4);break;
                case "B":
                    j = (j + 8);break;
                case "U":
                    j = (j + 12);break;
                default:
                    return -1;
            }
            j = (j << 12) + Int32.Parse(obdCode.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            return j;
        }

        /// <summary>
        /// 将OBD码转为故障码
        /// </summary>
        /// <param name="obdCode">OBD码</param>
        /// <returns></returns>
        public static string GetOBDValueByCode(int obdCode)
        {
            // The value is written as lowercase hex, zero-padded, and only its last four digits
            // are kept, so the first digit picks the letter. Example: 21044 becomes "5234", and
            // 0x5234 − 0x4000 = 0x1234 gives "C1234".
            string hex = String.Format("00000{0:x2}", obdCode);
            hex = hex.Substring(hex.Length - 4, 4);
            switch (hex[0])
            {
                case '0': case '1': case '2': case '3':
                    // P codes keep the four digits unchanged, so 769 becomes "P0301". Hex letters
                    // in any code come out lowercase.
                    return String.Format("P{0}", hex);//P代表动力总成
                case '4': case '5': case '6': case '7':
                    int c = Int32.Parse(hex, System.Globalization.NumberStyles.AllowHexSpecifier) - 16384;
                    return String.Format("C{0:x4}",c); //C代表底盘,
                case '8': case '9': case 'a': case 'b':
                    int b = Int32.Parse(hex, System.Globalization.NumberStyles.AllowHexSpecifier) - 32768;
                    return String.Format("B{0:x4}", b);//B代表车身         
                case 'c': case 'd': case 'e': case 'f':
                    int u = Int32.Parse(hex, System.Globalization.NumberStyles.AllowHexSpecifier) - 49152;
                    return String.Format("U{0:x4}", u);//表示通讯网络系统   
                default:
                    return hex;
            }
        }
    }
}
