/*
 * Declares success and failure response builders; Fail's error code defaults to 500.
 */
namespace Raldatro.Application.Api.FormatOutput {
    public interface IResponse {
        object Success(string errorDescribe, object data);

        object Fail(string errorDescribe, int errorCode = 500);
    }
}
