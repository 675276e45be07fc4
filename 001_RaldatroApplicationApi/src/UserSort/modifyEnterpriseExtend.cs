/*
 * Updates an enterprise's extended settings by passing the alarmSound value, the target id and a
 * type string to ModifyEnterpriseExtendBll. It reports whether the update succeeded as res_state.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
     [VerifyAuth(true)]
     [VerifyCompanyOperation("id")]
    public class modifyEnterpriseExtend : ResponseOutput
    {
         public override MethodEnum Method
         {
             get { return MethodEnum.modifyEnterpriseExtend; }
         }

         protected override object HandleRequest()
         {
             // int.Parse and the Guid constructor throw on malformed input; no defaults are
             // applied.
             int alarmSound = int.Parse(GetParameters("alarmSound"));
             Guid id = new Guid(GetParameters("id"));
             string type = GetParameters("type");
             ModifyEnterpriseExtendBll modifyenterExtendbll = new ModifyEnterpriseExtendBll();
             bool isupDate = modifyenterExtendbll.ModifyEnterprise(alarmSound, id,type);
             // res_state mirrors the bool returned by ModifyEnterprise.
             if (!isupDate)
                 return new
                 {
                     res_state = false
                 };
             else
                 return new
                 {
                     res_state = true
                 };
         }
    }
}
