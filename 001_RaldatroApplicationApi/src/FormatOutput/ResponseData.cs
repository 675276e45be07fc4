/*
 * Wraps results in OutputData so the payload is sent under data, for callers that work through
 * IResponse.
 */
using Raldatro.GpsModel.Informations;
using Raldatro.Application.Api.FormatOutput.Data;
using System.Data.Linq.SqlClient;

namespace Raldatro.Application.Api.FormatOutput
{
    /// <summary>
    /// API列输出
    /// </summary>
    public class ResponseData : IResponse
    {
        /// <summary>
        /// A failure carries an empty object as data, and its code defaults to 500.
        /// </summary>
        public object Fail(string errorDescribe, int errorCode = 500)
        {
            return new OutputData(false, errorCode, errorDescribe, new object());
        }

        /// <summary>
        /// A success always uses code 200 and passes data through unchanged.
        /// </summary>
        public object Success(string errorDescribe, object data)
        {
            return new OutputData(true, 200, errorDescribe, data);
        }
    }
}
