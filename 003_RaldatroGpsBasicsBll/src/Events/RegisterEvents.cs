/*
 * Starts a background Threads loop that runs RedisPipelineService.Instance.Execute and logs any
 * exception from it as fatal. It then registers every event handler in this assembly with EventBus
 * and sets an error callback that logs the exception message together with the event serialized to
 * JSON.
 */
namespace Raldatro.GpsBasicsBll.Events
{
    using System;
    using System.Reflection;

    using RaldatroKit.Threading;
    using Raldatro.GpsBasicsBll.RedisPipelineServices;
    using Raldatro.Framework.Log;
    using Raldatro.Framework.ToolKit.Event;
    using Raldatro.LocationService.Infrastructure;

    public class RegisterEvents
    {
        static RegisterEvents()
        {
            new Threads(() =>
            {
                try
                {
                    RedisPipelineService.Instance.Execute();
                }
                catch (Exception ex)
                {
                    Logger.Fatal("redis队列线程异常", ex);
                }
            }, 10 * 1000, 600, "redis队列线程").Start();

            EventBus.Instance.RegisterAssembly(Assembly.GetExecutingAssembly());
            EventBus.Instance.EventErrNotifi = (err, evnt) =>
                {
                    Logger.Error(string.Format("Message[{0}],EventData[{1}]", err.Message, evnt.ToJson()), err);
                };
            Logger.Info("事件处理类注册成功!", null);
        }

        /// <summary>
        /// Has no body: calling it only makes the runtime run the static constructor, once, before
        /// the type is first used.
        /// </summary>
        public static void Register()
        {
        }
    }
}
