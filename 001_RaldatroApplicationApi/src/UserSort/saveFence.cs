/*
 * Saves a fence setting for one user. It passes the user GUID, map type and radius string to
 * SaveFenceBll and maps its boolean result to success or failure.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyDeviceIdOperation("user_id")]
    public class saveFence : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveFence; }
        }

        protected override object HandleRequest()
        {
            // An empty user_id becomes Guid.Empty instead of throwing, but a non-empty malformed
            // value still throws.
            Guid user_id = string.IsNullOrEmpty(GetParameters("user_id")) ? Guid.Empty : new Guid(GetParameters("user_id"));
            string mapType = GetParameters("mapType");
            string reg_Radius = GetParameters("reg_Radius");

            SaveFenceBll saveFenceBll = new SaveFenceBll();

            bool isSave = saveFenceBll.SaveFence(user_id, mapType, reg_Radius);

            // A false result gives failure code 500 with an empty message.
            if (!isSave)
                return Response.Fail("", 500);
            else
                return Response.Success("保存成功");
        }
    }
}
