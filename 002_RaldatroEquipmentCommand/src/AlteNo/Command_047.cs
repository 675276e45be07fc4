/*
 * Standalone command table for the XM_YS device type, not derived from Command_019. The
 * constructor registers three builders from the XMYS namespace, for CLOSERELAY, OPENRELAY and
 * TIMER, and MacType reports the device type.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo
{
    /// <summary>
    /// 信迈原生指令
    /// </summary>
    class Command_047 : CommandAbstract
    {

        public override MacTypeEnum MacType
        {

            get
            {
                return MacTypeEnum.XM_YS;
            }

        }

        protected virtual string ManuId
        {
            get { return "HQ"; }
        }


        public Command_047()
        {
            this.Add(new XMYS.CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            this.Add(new XMYS.OPENRELAY(), CommandTypeEnum.OPENRELAY);
            this.Add(new XMYS.TIMER(), CommandTypeEnum.TIMER);
        }

    }
}
