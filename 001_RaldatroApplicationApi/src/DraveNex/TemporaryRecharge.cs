/*
 * Looks up an account by the name parameter without login. It answers "不存在账户" with code 500 when
 * no user has that username, and otherwise replies success with the text "充值成功".
 */
using System.Linq;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.CoinSyatems;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.GpsBasicsBll.DraveNex;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 余额充值
    /// </summary
    [VerifyAuth(false)]
    public class TemporaryRecharge : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.TemporaryRecharge; } }
        protected override object HandleRequest()
        {
            var name = GetParameters("name");
            // uint.Parse throws on a missing, negative or non-numeric amount, so such a request
            // fails before the account lookup.
            var amount = uint.Parse(GetParameters("amount"));
            CoinSystem coin = new CoinSystem();
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // FirstOrDefault returns the first match, or null when there is none, which selects
            // the failure branch.
            GpsUserSort userSort = factory.CreateGpsUserSort().Query().FirstOrDefault(c => c.username == name);
            if (userSort == null)
                return Response.Fail("不存在账户", 500);
            return Response.Success("充值成功");
        }
    }
}
