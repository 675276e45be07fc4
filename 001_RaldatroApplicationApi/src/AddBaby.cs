/*
 * Creates a baby record for the signed-in account from request parameters and replies with the new
 * record's Id. Text fields pass through as given, while numbers and gender are parsed. Everything
 * goes to BabyInfo.InsertBaby in one call. The reply depends only on the first entry of the
 * dictionary that call returns.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.GuanAibao;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 宝贝添加方法
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class AddBaby : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.AddBaby;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            Guid UserId = LogingSession.id;
            var Name = GetParameters("BabyName");
            var Desc = GetParameters("Description");
            DateTime Birthday = DateTime.Parse("1970-1-1"); DateTime.TryParse(GetParameters("Birthday"), out Birthday);
            var Height = 0;

            // Height stays 0 when the parameter is missing or not an integer, because int.TryParse
            // writes 0 on failure. Weight behaves the same way with double.TryParse.
            int.TryParse(GetParameters("Height"), out Height);
            Double Weight = 0; double.TryParse(GetParameters("Weight"), out Weight);

            var sex = Extend.ToEnum<GenderEnum>(GetParameters("Gender"));
            BabyInfo bll = new BabyInfo();
            var res = new Dictionary<int, Guid>();
            res = bll.InsertBaby(Name, Birthday, sex, Height, Weight, UserId, Desc);
            // A first key below 1 counts as failure; otherwise the first value is sent back as Id.
            // First() throws InvalidOperationException if the returned dictionary is empty.
            if (res.Keys.First() < 1)
                return Response.Fail("", 500);
            else
                return Response.Success("", new { Id = res.Values.First() });
        }
    }
}
