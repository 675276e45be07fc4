/*
 * Sets a time zone on the batch of devices listed in sim_ids. The Bll's collection is returned
 * with code 1 when it has items and code -1 when it is empty.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System.Linq;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    public class setTimeZone : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setTimeZone; }
        }

        protected override object HandleRequest()
        {
            string[] sim_ids = this.GetParameters("sim_ids").Split(',');
            string timeZone = this.GetParameters("timeZone");

            SetTimeZoneBll SetTimeZone = new SetTimeZoneBll();
            var timeZones = SetTimeZone.SellBatchTimeZones(sim_ids, timeZone);
            // Count() is the LINQ extension method, which is why System.Linq is imported.
            if (timeZones.Count() > 0)
                return new { status = true, code = 1, data = timeZones };
            else
                return new { status = false, code = -1, data = timeZones };
        }
    }
}
