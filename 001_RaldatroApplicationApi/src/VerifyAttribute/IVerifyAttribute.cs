/*
 * Declares one check, IsUse, taking a LogingSession and ResponseOutput and returning a
 * VerificationEnum.
 */
using Raldatro.GpsBasicsBll.Authe;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.VerifyAttribute {
    public interface IVerifyAttribute {
        VerificationEnum IsUse(LogingSession session, ResponseOutput repHttp);
    }
}
