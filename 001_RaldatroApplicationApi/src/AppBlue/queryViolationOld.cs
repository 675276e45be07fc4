using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Enclosure;
using RaldatroKit.Lib.Json;
using Raldatro.GpsBasicsBll.BusinessShareBll;
using Raldatro.Framework.ToolKit;
using RaldatroKit.Lib.DsnException;
using Raldatro.GpsBasicsBll.Global;
using Raldatro.Application.Api.Old;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class queryViolationOld : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.queryViolationOld; }
        }
    }
}
