/*
 * Reads and edits the key/value extension data stored on a device-type record. Each method gets
 * the repository factory from the service locator and takes the first record whose Id equals
 * macName. Add and Delete build a new dictionary from that record's ExtData and assign it back.
 * They then call Update and return true only when the unit-of-work commit affects at least one
 * row.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.BetteryVConfig;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    public class DeviceTypeExtendBll
    {
        /// <summary>
        /// Returns an empty list when no record matches or its ExtData is null; otherwise it
        /// returns one DTO per extension entry.
        /// </summary>
        public IEnumerable<DeviceTypeExtendDto> Get(string macName)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsDeviceType();
            var query = repository.Query();
            var macType = query.Where(c => c.Id == macName).FirstOrDefault();
            var list = new List<DeviceTypeExtendDto>();
            if (macType != null && macType.ExtData != null)
            {
                foreach (var item in macType.ExtData)
                {
                    list.Add(new DeviceTypeExtendDto
                    {
                        Key = item.Key,
                        Value = item.Value
                    });
                }
            }
            return list;
        }

        public bool Add(string macName,string key,string value)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsDeviceType();
            var query = repository.Query();
            var macType = query.Where(c => c.Id == macName).FirstOrDefault();
            var extendDict = new Dictionary<string, string>();
            if (macType != null && macType.ExtData != null)
            {
                foreach (var item in macType.ExtData)
                {
                    // Uses the indexer rather than Add, so a repeated key keeps its last value
                    // instead of throwing.
                    extendDict[item.Key] = item.Value;
                }
            }
            // Never overwrites: if ExtData already holds "a"="1", calling Add with key "a" keeps
            // "1".
            if (!extendDict.ContainsKey(key))
            {
                extendDict[key] = value;
            }
            macType.ExtData = extendDict;
            repository.Update(macType);
            var result = factory.GetUnitOfWork().Commit() > 0;
            return result;
        }

        public bool Delete(string macName, string key)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsDeviceType();
            var query = repository.Query();
            var macType = query.Where(c => c.Id == macName).FirstOrDefault();
            var extendDict = new Dictionary<string, string>();
            if (macType != null && macType.ExtData != null)
            {
                foreach (var item in macType.ExtData)
                {
                    // Drops the removed key while copying. For example, {a:1, b:2} with key "a"
                    // becomes {b:2}. A key that is not present leaves the copy equal to the
                    // original.
                    if (item.Key == key)
                    {
                        continue;
                    }
                    extendDict[item.Key] = item.Value;
                }
            }
            macType.ExtData = extendDict;
            repository.Update(macType);
            var result = factory.GetUnitOfWork().Commit() > 0;
            return result;
        }
    }
}
