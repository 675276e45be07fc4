/*
 * Deletes one stored video by its Id for an authenticated, experience-checked session. It refuses
 * with code 50019 when the session has no power over the video's device, and returns 500 when
 * nothing was deleted.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Multimedia;
using System;

namespace Raldatro.Application.Api.Multimedia
{
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    public class DeleteVideo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get{ return MethodEnum.DeleteVideo;}
        }

        protected override object HandleRequest()
        {
            Guid custid = LogingSession.id;
            Guid id = Guid.Parse(GetParameters("Id"));
            var video = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>().CreateGpsVideoList().Load(id);
            // An Id that loads no video skips the device check, and the delete then fails with
            // 500.
            if (video != null && new Raldatro.GpsBasicsBll.Authe.BusinessVerification().IsUseEquipment(LogingSession, video.Macid) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.NoPower)
                return Response.Fail(lang("loginCk"), 50019);
            GpsVideoListBll delete = new GpsVideoListBll();
            int count = delete.Delete(id);
            if (count < 1)
                return Response.Fail("", 500);
            return Response.Success("");
        }
    }
}
