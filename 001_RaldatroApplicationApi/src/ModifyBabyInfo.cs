/*
 * Updates a baby's name, birthday, gender, height, weight and description after checking that the
 * baby belongs to the logged-in account. An update that affects fewer than one row is reported as
 * a 500 failure.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.GuanAibao;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class ModifyBabyInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ModifyBabyInfo; }
        }

        protected override object HandleRequest()
        {
            Guid babyId = Guid.Parse(GetParameters("BabyId"));
            string _BabyName = GetParameters("BabyName");
            string Description = GetParameters("Description");
            DateTime _BirthdayDT = DateTime.Parse("1970-1-1");
            // When parsing fails, TryParse writes DateTime.MinValue into the out variable, so the
            // 1970-1-1 starting value is replaced rather than kept.
            DateTime.TryParse(GetParameters("Birthday"), out _BirthdayDT);
            int _HeightInt = 0;
            double _WeightDouble = 0d;
            // A missing or unparsable height or weight becomes 0; for example, Height "abc" gives
            // 0.
            int.TryParse(GetParameters("Height"), out _HeightInt);
            double.TryParse(GetParameters("Weight"), out _WeightDouble);
            GenderEnum _gender = GetParameters("Gender").ToEnum<GenderEnum>();
            BabyInfo bll = new BabyInfo();
            if (bll.IsOthersBaby(babyId, LogingSession.id))
                return Response.Fail(lang("loginCk"), 50019);
            if (bll.UpdateInfo(_BabyName, _BirthdayDT, _gender, _HeightInt, _WeightDouble, babyId, Description) < 1) return Response.Fail("", 500);
            return Response.Success("");
        }
    }
}
