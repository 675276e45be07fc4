namespace Raldatro.GpsBasicsBll.RedisPipelineServices
{
    /// <summary>
    /// 管道队列中的一条命令
    /// </summary>
    public interface IQueueCommandParam
    {
    }
}
