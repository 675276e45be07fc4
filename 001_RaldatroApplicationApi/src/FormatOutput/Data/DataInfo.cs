namespace Raldatro.Application.Api
{
    /// <summary>
    /// 状态与数据输出
    /// </summary>
    public class DataInfo<TSuccess, TData>
    {
        public TSuccess success { get; set; }

        public TData data { get; set; }

        public DataInfo(TSuccess success, TData data)
        {
            this.success = success;
            this.data = data;
        }
    }

    /// <summary>
    /// 单数据输出
    /// </summary>
    public class bd<TData>
    {
        public TData data { get; set; }

        public bd(TData data)
        {
            this.data = data;
        }
    }

    /// <summary>
    /// 双数据输出
    /// </summary>
    public class bq<TData, TSecond>
    {
        public TData data { get; set; }

        public TSecond second { get; set; }

        public bq(TData data, TSecond second)
        {
            this.data = data;
            this.second = second;
        }
    }
}
