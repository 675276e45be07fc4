/*
 * Moves the devices listed in sim_ids to the customer cust_id for the logged-in account, and
 * returns whatever BatchMoveEquipment reports.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyExperience(IsFilter = true)]
    [VerifyCompanyOperation("cust_id")]
    public class moveUser : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.moveUser; }
        }

        protected override object HandleRequest()
        {
            string[] sim_ids = this.GetParameters("sim_ids").Split(',');
            // school_id must still parse as a Guid, or new Guid throws before the move.
            Guid school_id = new Guid(this.GetParameters("school_id"));
            Guid cust_id = new Guid(this.GetParameters("cust_id"));


            GpsUserBll bll = new GpsUserBll();
            // The session id is passed as the account performing the move.
            return bll.BatchMoveEquipment(sim_ids, LogingSession.id, cust_id);
        }
    }
}
