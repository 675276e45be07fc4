/*
 * Resolves GPS coordinates to place text by calling an HTTP service whose base address is read
 * from the PoiServerUrl app setting. Single and SingleTwo send one point as a GET query, the
 * second also passing a map type. Batch sends many points as POSTs in groups of at most 500,
 * through RequestRaldatroPoi, and merges the returned key-to-text dictionaries into one result.
 * Each call opens its own Visitor and disposes it when the request ends.
 */
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.Framework.Http.Web;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.GpsBasicsBll.OtherConfig
{
    /// <summary>
    /// 台ID逆向解析
    /// </summary>
    public class RaldatroPoiBll
    {
        public string Single(PointD poi)
        {
            string result = string.Empty;
            using (Visitor visitor = new Visitor())
            {
                // The point becomes lat and lon query values; the raw response text is returned
                // without parsing.
                result = visitor.GetContent(string.Format(System.Configuration.ConfigurationManager.AppSettings["PoiServerUrl"] + "/poi?lat={0}&lon={1}", poi.Latitude, poi.Longitude)).GetText();
            }
            return result;
        }

        public string SingleTwo(PointD poi,string mapType)
        {
            string result = string.Empty;
            using (Visitor visitor = new Visitor())
            {
                result = visitor.GetContent(string.Format(System.Configuration.ConfigurationManager.AppSettings["PoiServerUrl"] + "/poi?lat={0}&lon={1}&map={2}", poi.Latitude, poi.Longitude,mapType)).GetText();
            }
            return result; 
        }
        /// <summary>
        /// Callers choose the keys; each key comes back paired with its resolved text in the merged
        /// result. For example, 1203 points make three POSTs of 500, 500 and 203 points.
        /// </summary>
        public Dictionary<string, string> Batch(Dictionary<string, PointD> requestDic)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
          //int允许包含的数据长度
            int pageSize = 500;
           Dictionary<string, object> listdictionary = new Dictionary<string, object>();
            foreach (var item in requestDic)
            {
                listdictionary[item.Key] = new { lat = item.Value.Latitude, lon = item.Value.Longitude };
                // When the pending group reaches 500, it is sent at once and cleared, so no single
                // request carries more than 500 points.
                if (listdictionary.Count==pageSize)
                {
                    Dictionary<string, string> obj=RequestRaldatroPoi(listdictionary);
                    foreach (var item2 in obj)
                    {
                        result[item2.Key] = item2.Value;
                    }
                    listdictionary.Clear();
                }
            }
            // Any points left after the loop are sent in one last, smaller request.
            if (listdictionary.Count>0)
            {
                  Dictionary<string, string> result1=RequestRaldatroPoi(listdictionary);
                foreach (var item2 in result1)
                {
                    result[item2.Key] = item2.Value;
                }
            }
            return result;
        }
        private Dictionary<string,string> RequestRaldatroPoi(Dictionary<string,object> requestDic)
        {
            using (Visitor visitor = new Visitor())
            {
                StringBuilder sb = new StringBuilder();
                // The pending dictionary is serialized as JSON into one form field, latLons, with
                // each key mapped to an object holding lat and lon.
                sb.AppendFormat("latLons={0}", requestDic.ToJson());
                return visitor.PostContent(System.Configuration.ConfigurationManager.AppSettings["PoiServerUrl"] + "/poi/list ", sb.ToString(), Encoding.Default).GetText().ToObject<Dictionary<string, string>>();
            }
        }
    }
}
