/*
 * Follows the same contract as ResponseData but wraps results in OutputRow, so the payload is sent
 * under rows instead of data.
 */
using Raldatro.GpsModel.Informations;
using Raldatro.Application.Api.FormatOutput.Data;

namespace Raldatro.Application.Api.FormatOutput
{
    /// <summary>
    /// API行输出
    /// </summary>
    public class ResponseRows : IResponse
    {
        /// <summary>
        /// A failure defaults to code 500 and puts an empty object in rows.
        /// </summary>
        public object Fail(string errorDescribe, int errorCode = 500)
        {
            return new OutputRow(false, errorCode, errorDescribe, new object());
        }


        public object Success(string errorDescribe, object data)
        {
            return new OutputRow(true, 200, errorDescribe, data);
        }
    }
}
