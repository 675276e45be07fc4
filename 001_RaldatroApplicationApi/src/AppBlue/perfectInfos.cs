/*
 * Saves the extended set of vehicle details for a device. Besides macid, pwd and language (default
 * "cn"), it passes the plate number, contact phone, SIM, contact name, registration number, engine
 * number and class number to PerfectInfosBll.PerfectInfos and returns the result unchanged. No
 * BusinessOldVerification.Authe call is made before the BLL.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.Framework.ToolKit;
using RaldatroKit.Lib.Json;
using RaldatroKit.Lib.DsnException;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class perfectInfos : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.perfectInfos; }
        }

        protected override object HandleRequest()
        {
            string MACID = GetParameters("macid");
            string PWD = GetParameters("pwd");
            string LANG = (string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"));
            // Each optional field becomes "" when null or empty, so missing form values never
            // reach the BLL as null.
            string PALTENMBER = (string.IsNullOrEmpty(GetParameters("platenumber")) ? "" : GetParameters("platenumber"));
            string REGISTNO = (string.IsNullOrEmpty(GetParameters("registno")) ? "" : GetParameters("registno"));
            string ENGINENUMBER = (string.IsNullOrEmpty(GetParameters("engineNumber")) ? "" : GetParameters("engineNumber"));
            string CLASSNO = (string.IsNullOrEmpty(GetParameters("classno")) ? "" : GetParameters("classno"));
            string LINKTEL = (string.IsNullOrEmpty(GetParameters("linktel")) ? "" : GetParameters("linktel"));
            string LINKNAME = (string.IsNullOrEmpty(GetParameters("linkname")) ? "" : GetParameters("linkname"));
            string SIM = (string.IsNullOrEmpty(GetParameters("sim")) ? "" : GetParameters("sim"));
            // Here SIM comes before the contact name, the reverse of perfectInfo, and the last
            // three arguments are registno, engineNumber and classno in that order.
            return new PerfectInfosBll().PerfectInfos(MACID, PWD, LANG, PALTENMBER, LINKTEL, SIM, LINKNAME, REGISTNO, ENGINENUMBER, CLASSNO);



        }

       


    }
}
