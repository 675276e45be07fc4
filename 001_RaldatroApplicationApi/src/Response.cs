using Raldatro.Application.Api.FormatOutput;
using Raldatro.Application.Api.FormatOutput.Data;
using System.Collections.Generic;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// API输出格式（静态调用），与 DataSimpleFactory 相同
    /// </summary>
    public static class Response
    {
        private static readonly DataSimpleFactory Factory = new DataSimpleFactory();

        public static OutputData Success(object data) { return Factory.Success(data); }

        public static OutputData Success(string errorDescribe) { return Factory.Success(errorDescribe); }

        public static OutputData Success(string errorDescribe, object data) { return Factory.Success(errorDescribe, data); }

        public static OutputData Success(string errorDescribe, IEnumerable<object> data) { return Factory.Success(errorDescribe, data); }

        public static OutputData Fail(string errorDescribe, int errorCode = 500) { return Factory.Fail(errorDescribe, errorCode); }
    }
}
