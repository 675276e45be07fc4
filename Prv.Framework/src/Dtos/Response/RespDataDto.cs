namespace Prv.Framework.Dtos.Response
{
    /// <summary>
    /// 响应数据
    /// </summary>
    public class RespDataDto<T>
    {
        public RespDataDto(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
    }
}
