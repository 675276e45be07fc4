using System;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Authe
{
    /// <summary>
    /// 短信验证码存取：每个手机号保留最近发送的一条
    /// </summary>
    public static class VerifyMessageManage
    {
        /// <summary>
        /// How long a sent code can be checked.
        /// </summary>
        private static readonly TimeSpan Lifetime = TimeSpan.FromMinutes(30);

        /// <summary>
        /// Keeps the code under its phone number, in place of any earlier one.
        /// </summary>
        public static bool Insert(VerifyMessage message)
        {
            if (message == null || string.IsNullOrEmpty(message.TelNumber))
                return false;
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            factory.CreateVerifyMessage().Set(message, Lifetime);
            factory.GetUnitOfWork().Commit();
            return true;
        }

        /// <summary>
        /// The code last sent to this number and not yet expired, or null.
        /// </summary>
        public static VerifyMessage Get(string telNumber)
        {
            if (string.IsNullOrEmpty(telNumber))
                return null;
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            return factory.CreateVerifyMessage().Load(telNumber);
        }
    }
}
