/*
 * Returns the current fault codes of one device grouped into categories, or, when macid is empty,
 * a page of the fault code dictionary. With a macid, the device's CurCode list is read from the
 * hardware state table and matched against the code dictionary. Each matched code gets a category
 * index by comparing its prefix against comma-separated lists from the language strings
 * "obd_sys1_N", and per-category totals are returned alongside the rows. Without a macid, a stored
 * procedure fills the category list with dictionary entries and rows stays empty. Any exception
 * yields a failure object.
 */
using Raldatro.LocationService.Dtos.YunZhiXingDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using DBAccess.Context;
using System.Text;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 故障码查询
    /// 请求参数：macid
    /// 返回参数：故障码列表及分类
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class GetCurCodeElectric : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetCurCodeElectric;
            }
        }
        /// <summary>
        /// 实现请求类型的处理逻辑
        /// </summary>
        /// <returns>组装好的返回参数</returns>
        protected override object HandleRequest()
        {
            DataRaldatroVMSDataContext db = new DataRaldatroVMSDataContext();
            string macid = GetParameters("macid");
            string DTCJosnArray = "";
            int? TotalPages = 0;
            int? TotalItems = 0;
            string SearchStr = "id,obdcode,obdcodestr,obddescription";
            string[] curCode = null;
            StringBuilder stb = new StringBuilder();
            // Starts at 100 and drops by 10 for each matched code, so 3 matched codes give 70. It
            // is returned as totalItems, and on the no-macid path it is passed to the stored
            // procedure while still 100.
            int totalCount = 100;
            try
            {
                List<object> curr = new List<object>(), all = new List<object>(), categoryList = new List<object>();
                if (macid != "")
                {
                    // Single throws when the macid has no row or several rows, and the catch below
                    // turns that into the failure response.
                    DBAccess.Entity.carHardWareState hardWare = db.carHardWareState.Where(o => o.macid == macid).Single();
                    // The "0," prefix adds "0" as an extra candidate code, so a CurCode of "12,34"
                    // becomes ["0","12","34"], matched against each obdcode as a string.
                    curCode = (("0," + hardWare.CurCode)).Split(',');
                    var dtselect = db.obdCodeDict.Where(o => curCode.Contains(o.obdcode.ToString())).ToList();
                    totalCount -= dtselect.Count() * 10;
                    // The number of categories comes from the language resource, and int.Parse
                    // throws if it is not numeric.
                    var obdcount = int.Parse(lang("obdcountElectric"));
                    var categorydic = new Dictionary<int, List<string>>();
                    var total = new Dictionary<int, int>();
                    // Builds category indexes 0 to obdcount-1, each holding its prefix list, with
                    // its total set to 0.
                    for (int i = 0; i < obdcount; i++)
                    {
                        var tmp = lang("obd_sys1_" + (i).ToString()).Split(',');
                        categorydic[i] = new List<string>();
                        for (int j = 0; j < tmp.Length; j++)
                        {
                            categorydic[i].Add(tmp[j]);
                        }
                        total[i] = 0;
                    }
                    foreach (var item in dtselect)
                    {
                        string rightcategory = "";
                        // The inner break only leaves the current category's prefix list. Later
                        // categories are still checked, so when several categories have a matching
                        // prefix, the last one wins.
                        foreach (var category in categorydic)
                        {
                            if (category.Value.Count > 0)
                            {
                                foreach (var tmp in category.Value)
                                {
                                    // IndexOf(...) == 0 means the code string starts with the
                                    // prefix, so "P0301" matches the prefix "P03".
                                    if (item.obdcodestr.IndexOf(tmp) == 0)
                                    {
                                        rightcategory = category.Key + "";
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                rightcategory = "10";
                                break;
                            }
                        }
                        // Codes that match no prefix fall into category 10. Counting them needs a
                        // total entry for key 10, which exists only when obdcount is at least 11.
                        if (rightcategory == "")
                            rightcategory = "10";
                        total[int.Parse(rightcategory)] += 1;
                        curr.Add(new { ID = item.obdcodestr, Code = item.obdcodestr, Desc = (string.IsNullOrEmpty(item.obddescription) ? "暂无描述" : item.obddescription), Desc_en = item.obddescription_en, Category = rightcategory });
                    }
                    foreach (var category in categorydic)
                    {
                        // Text is the category index and Key is that category's first prefix.
                        categoryList.Add(new { Text = category.Key, Key = category.Value[0], Total = total[category.Key] });
                    }
                }
                else
                {
                    // Fills TotalItems and TotalPages by ref, but each dictionary entry is added
                    // to categoryList rather than to rows.
                    var list = db.sp_4sObdCode(DTCJosnArray, 0, totalCount, 1, ref TotalItems, ref TotalPages, SearchStr).ToList();
                    foreach (var item in list)
                    {
                        categoryList.Add(new { id = item.id, obdcode = item.obdcode, obdcodestr = item.obdcodestr, obddescription = item.obddescription, obddescription_en = item.obddescription_en });
                    }
                }
                // totalPages is always "0"; on the no-macid path rows is empty.
                var rt = new { success = "true", txt = "查询成功", totalPages = "0", totalItems = totalCount, rows = curr.ToArray(), cates = categoryList.ToArray() };
                return rt;
            }
            catch (Exception ex)
            {
                return new { success = "false", txt = "查询失败" };
            }
        }
    }
}
