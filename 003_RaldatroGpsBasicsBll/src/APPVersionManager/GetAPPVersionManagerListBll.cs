/*
 * Reads app version records in two ways. GetAPPVersionManager loads every record sorted by AppName
 * and maps each one onto its own DTO. GetAppMsgName returns the first non-empty Description among
 * records with a given AppName. It keeps that answer in an expiring cache, keyed by class name and
 * app name, so repeat calls skip the repository.
 */
using Raldatro.Framework.Data;
using Raldatro.LocationService.Dtos.APPVersionManagerDtos;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.ToolKit.Cache;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.APPVersionManager
{
    public class GetAPPVersionManagerListBll
    {
        public List<APPVersionManagerDto> GetAPPVersionManager()
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var appversionManager = repositoryFactory.CreateAPPVersionManager();
            // Sorting is part of the query, before ToList, so the list comes back ordered by
            // AppName.
            var appversionManagers = appversionManager.Query().OrderBy(c => c.AppName).ToList();
            var list = new List<APPVersionManagerDto>();
            foreach (var app in appversionManagers)
            {
                APPVersionManagerDto dto = new APPVersionManagerDto();
                DataMapper map = new DataMapper(false);
                map.Copy(app, dto);
                list.Add(dto);
            }
            return list;
        }
        /// <summary>
        /// 获取app描述
        /// </summary>
        /// <param name="appName"></param>
        /// <returns></returns>
        public string GetAppMsgName(string appName)
        {
            // The key joins the full type name and the app name. For appName "x" it is
            // "Raldatro.GpsBasicsBll.APPVersionManager.GetAPPVersionManagerListBll:GetAppMsgName:x",
            // so each app gets its own entry.
            string key = string.Format("{0}:GetAppMsgName:{1}", GetType().FullName, appName);
            CacheObjExpirePool cache = new CacheObjExpirePool();
            object objCache = cache.Get(key);
            if (objCache != null)
            {
                return objCache as string;
            }
            else
            {
                var msg = "";
                try
                {
                    IRepositoryFactory svc = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                    var repository = svc.CreateAPPVersionManager();
                    var list = repository.Query().Where(c => c.AppName == appName).ToList();
                    foreach (var dr in list)
                    {
                        // Records with a null or empty Description are skipped, and the loop stops
                        // at the first one with text, so the result follows the order the query
                        // returns.
                        if (string.IsNullOrEmpty(dr.Description) == false)
                        {
                            msg = dr.Description;
                            break;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    Logger.InfoFormat("GetAppMsgName:{0}", e.ToString());
                }
                // The empty string is cached as well, both when no description exists and after a
                // logged exception. It is not null, so it is served until the entry expires after
                // 360 in the cache's units.
                cache.Set(key, msg, 360);
                return msg;
            }
        }
    }
}
