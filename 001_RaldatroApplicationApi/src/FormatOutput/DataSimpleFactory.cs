using Raldatro.GpsModel.Informations;
using Raldatro.Application.Api.FormatOutput.Data;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.FormatOutput
{
    /// <summary>
    /// API输出数据简单工厂
    /// </summary>
    public class DataSimpleFactory
    {

        /// <summary>
        /// 返回输出的附件下载
        /// </summary>
        /// <param name="fileName">下载輸出的文件名</param>
        /// <param name="data">文件数据</param>
        /// <param name="contentType">输出格式</param>
        /// <returns></returns>
        public OutpuFile SuccessFile(string fileName, byte[] data, string contentType)
        {
            return new OutpuFile
            {
                ContentType = contentType,
                FileName = fileName,
                FileData = data
            };
        }

        /// <summary>
        /// 失败下载文件
        /// </summary>
        /// <returns></returns>
        public object FailFile()
        {
            return null;
        }

        /// <summary>
        /// 状态正确返回输出
        /// </summary>
        /// <param name="errorDescribe">描述</param>
        /// <param name="data">数据实体</param>
        /// <returns></returns>
        public OutputData Success(string errorDescribe, object data)
        {
            return new OutputData(true, 200, errorDescribe, new object[] { data });
        }

        /// <summary>
        /// 状态正确返回输出
        /// </summary>
        /// <param name="data">数据实体</param>
        /// <returns></returns>
        public OutputData Success(object data)
        {
            return new OutputData(true, 200, "", data);
        }

        /// <summary>
        /// 状态正确返回输出
        /// </summary>
        /// <param name="errorDescribe">描述</param>
        /// <returns></returns>
        public OutputData Success(string errorDescribe)
        {
            return new OutputData(true, 200, errorDescribe, new object[] { });
        }

        /// <summary>
        /// 状态正确返回输出
        /// </summary>
        /// <param name="errorDescribe">描述</param>
        /// <param name="data">数据集实体</param>
        /// <returns></returns>
        public OutputData Success(string errorDescribe, IEnumerable<object> data)
        {
            return new OutputData(true, 200, errorDescribe, data.ToArray());
        }

        /// <summary>
        /// 状态错误返回输出
        /// </summary>
        /// <param name="errorDescribe">反馈</param>
        /// <param name="errorCode">错误码</param>
        /// <returns></returns>
        public OutputData Fail(string errorDescribe, int errorCode = 500)
        {
            return new OutputData(false, errorCode, errorDescribe, new object[] { });
        }

        /// <summary>
        /// 状态错误返回输出（HTTP状态码）
        /// </summary>
        public OutputData Fail(string errorDescribe, System.Net.HttpStatusCode errorCode)
        {
            return Fail(errorDescribe, (int)errorCode);
        }
    }
}
