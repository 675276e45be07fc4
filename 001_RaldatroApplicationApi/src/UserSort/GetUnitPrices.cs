/*
 * Builds a price table from the configuration string named by appName and returns it as a
 * string-to-string dictionary, falling back to the single pair "12" to "60" when the setting is
 * absent or cannot be parsed.
 */
using System;
using System.Collections.Generic;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.XMLSystem;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取单价
    /// </summary>
    [VerifyAuth(true)]
    public class GetUnitPrices : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetUnitPrices; }
        }
        protected override object HandleRequest()
        {
            string appName = GetParameters("appName");

            // The setting is read as comma-separated key:value pairs; for example, "12:60,24:100"
            // gives {"12":"60","24":"100"}.
            string list = XMLAPI.confings(appName);

            Dictionary<string, string> dic = new Dictionary<string, string>();

            if (list == null)
            {
                dic.Add("12", "60");
                return Response.Success("", new { dic = dic });
            }

            try
            {
                string[] KeyPrice = list.Split(',');

                foreach (var pitem in KeyPrice)
                {
                    string[] key = pitem.Split(':');
                    // An entry without a colon makes key[1] throw, and a repeated key makes Add
                    // throw; either way the catch throws away every pair read so far. Text after a
                    // second colon is ignored.
                    dic.Add(key[0], key[1]);
                }
            }
            catch (Exception)
            {
                dic = new Dictionary<string, string>();
                dic.Add("12", "60");
            }


            return Response.Success("", new { dic = dic });
        }
    }
}
