/*
 * Records a service, education or maintenance entry for a device on behalf of the signed-in
 * customer. It passes macid, reg_Record, reg_Type and the session id to ServiceRecordBll and turns
 * the integer result into a response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Alarm;
using System;
namespace Raldatro.Application.Api.GpsUser4S
{
    /// <summary>
    /// 服务记录、教育、保养
    /// </summary>
    [VerifyAuth(true)]
    public class serviceRecord:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.serviceRecord; }
        }
        protected override object HandleRequest()
        {
           ServiceRecordBll service= new ServiceRecordBll();
           string macid = GetParameters("macid");
           // An absent or empty reg_Record becomes 0; any other non-numeric text makes int.Parse
           // throw.
           int reg_record= string.IsNullOrEmpty(GetParameters("reg_Record"))?0:int.Parse(GetParameters("reg_Record"));//次数和年份 
            //reg_Type:0、服务,1、教育,2、保养
           string reg_Type = GetParameters("reg_Type");//1教育 0服务 2保养
           Guid custid = LogingSession.id;
           int result=service.serviceRecord(macid, reg_record, reg_Type, custid);
           // Results 1 and 2 still return success, only with a message text, so callers must read
           // the message; any value other than 0, 1 or 2 is a failure with code 500.
           switch (result)
           { 
               case 0:
                   return Response.Success("");
               case 1:
                   return Response.Success("次数不足");
               case 2:
                   return Response.Success("设备号不存在");
               default:
                   return Response.Fail("",500);
           }
        }
    }
}
