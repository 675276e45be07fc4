namespace Raldatro.GpsModel.Exts.Base
{
    /// <summary>
    /// 返回一个数据对象
    /// </summary>
    public class ObjectResult<T>
    {
        public ObjectResult(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
    }
}
