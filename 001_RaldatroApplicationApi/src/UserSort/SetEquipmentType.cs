/*
 * Sets the product type on a batch of devices listed in sim_ids, which requires device-modify
 * permission. A non-null list from SellBatchModels yields status true with that list as data; null
 * yields status false.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using System.Collections.Generic;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyModularOperation(OperationAuthorityType.DeviceModify)]//车辆修改权限
    public class SetEquipmentType : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetEquipmentType; }
        }

        protected override object HandleRequest()
        {
            // Split keeps empty entries, so a trailing comma puts an empty id in the array.
            string[] sim_ids = this.GetParameters("sim_ids").Split(',');
            string product_type = this.GetParameters("product_type");

            SetEquipmentTypeBll SetEquipmentType = new SetEquipmentTypeBll();
            List<string> repeat = SetEquipmentType.SellBatchModels(sim_ids, product_type);
            if (repeat != null)
                return new { status = true, code = 1, data = repeat };
            else
                return new { status = false, code = 0, data = repeat };
        }
    }
}
