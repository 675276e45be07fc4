/*
 * Parses fenceID as a Guid and splits the comma-separated bindMac value into an array. It returns
 * SaveBindMacBll.SaveBindMac's result unchanged.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using System;

    [VerifyAuth(true)]
    public class saveBindMac : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveBindMac; }
        }

        protected override object HandleRequest()
        {
            SaveBindMacBll saveBindMacBll = new SaveBindMacBll();
            var fenceId = new Guid(GetParameters("fenceID"));

            // String.Split keeps empty entries, so "a,b," yields three items, the last of them
            // empty.
            var bindMac = GetParameters("bindMac").Split(',');

            return saveBindMacBll.SaveBindMac(fenceId, bindMac);
        }
    }
}
