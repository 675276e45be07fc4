/*
 * Gives each device a persistent eight-digit activation code and checks codes against it. The code
 * is created the first time it is requested and saved on the equipment record.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class ActivationCodeBLL
    {
        /// <summary>
        /// Each read gives a fresh random value, so two reads differ. value % 80000000 is in 0 to
        /// 79,999,999, and adding 10,000,000 gives 10,000,000 to 89,999,999, which is always eight
        /// digits. For example, a value of 4,000,000,000 leaves remainder 0 and yields 10,000,000.
        /// </summary>
        public int Code
        {
            get
            {
                using (var random = new RNGCryptoServiceProvider())
                {
                    var bytes = new byte[4];
                    random.GetBytes(bytes);
                    uint value = BitConverter.ToUInt32(bytes, 0);
                    return 10000000 + (int)(value % 80000000u);
                }
            }
        }

        public string GetActivationCode(string macid)
        {
            var RepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var Query = RepositoryFactory.CreateGpsEquipment();

            var model = Query.Load(macid);

            // A code is generated and committed only when none is stored, so repeated calls return
            // the same saved code.
            if (String.IsNullOrEmpty(model.Code))
            {
                model.Code = Code.ToString();
                Query.Update(model);
                RepositoryFactory.GetUnitOfWork().Commit();
            }
            return model.Code.ToString();
        }

        public bool VerificationCode(string macid, string code)
        {
            var RepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var Query = RepositoryFactory.CreateGpsEquipment();

            var model = Query.Load(macid);

            // The comparison is an exact, case-sensitive string match against the stored code.
            if (model.Code == code)
            {
                return true;
            }
            return false;
        }
    }
}
