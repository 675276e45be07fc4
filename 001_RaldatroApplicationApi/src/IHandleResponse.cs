namespace Raldatro.Application.Api
{
    using System;
    using Raldatro.Application.Api.FormatOutput;
    using Raldatro.GpsModel.Responses;

    public interface IHandleResponse
    {
        /// <summary>
        /// 方法
        /// </summary>
        MethodEnum Method { get; }

        /// <summary>
        /// 增加输入参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        void AddParameter(String name, String value);

        /// <summary>
        /// 增加文件参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fileData"></param>
        void AddParamFileData(String name, ParametFileData fileData);

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        String GetParameters(String name);
        
        /// <summary>
        /// 输出
        /// </summary>
        /// <returns></returns>
        object Output();

        /// <summary>
        /// 设置响应的
        /// </summary>
        /// <param name="Response"></param>
        void SetResponse(DataSimpleFactory Response);
    }
        public enum ApiErrEnum
    {

        /// <summary>
        /// 请求失败
        /// </summary>
        Error500 = 500,

        /// <summary>
        /// 权限不足
        /// </summary>
        InsufficientAuthority = 50019,

        /// <summary>
        /// 签名无效
        /// </summary>
        TokenValidationError = 403,

        /// <summary>
        /// 体验账户
        /// </summary>
        ExperienceAccountValidation = 401,
    }
}
