/*
 * Marks an alarm as processed: it reads the alarm id, processing time and operator from the
 * request, checks the session's access to that operator, then calls ProcessAlarmMessageBll and
 * returns the outcome as a status flag.
 */
namespace Raldatro.Application.Api.Alarm
{
    using System;
    using Gs.Top.FirstRoom;
    using Raldatro.GpsBasicsBll.Alarm;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.LocationService.Infrastructure;

    /// <summary>
    ///  报警处理
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    public class processAlarmMessage : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.processAlarmMessage;
            }
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            Guid id = new Guid(GetParameters("id"));
            DateTime processTime = Extend.GetDateTime(GetParameters("ptime"));
            // Uses operatorId when it is non-empty, otherwise falls back to operator; Guid.Parse
            // throws if the chosen value is not a valid Guid.
            Guid operatorId = !string.IsNullOrEmpty(GetParameters("operatorId")) ? Guid.Parse(GetParameters("operatorId")) : Guid.Parse(GetParameters("operator"));
            // Any verification result other than Success stops before processing, returning code
            // 50019.
            if (new Raldatro.GpsBasicsBll.Authe.BusinessVerification().IsUseCompanyOrEquipment(LogingSession, operatorId) != Raldatro.GpsBasicsBll.Authe.VerificationEnum.Success)
                return Response.Fail(lang("loginCk"), 50019);
            ProcessAlarmMessageBll processAlarmMessageBll = new ProcessAlarmMessageBll();
            var messagePush = processAlarmMessageBll.ProcessAlarmMessageInfo(id, processTime, operatorId);
            // Maps the business result to an object with a boolean status field.
            return messagePush == false ? new { status = false } : new { status = true };
        }
    }
}
