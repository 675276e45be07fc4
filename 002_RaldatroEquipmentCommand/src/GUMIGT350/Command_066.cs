/*
 * Registers the GT350 command builders for the GalnoVoGT350 device type. Each of the four command
 * types is mapped to the class that creates its bytes.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.GalnoVoOld2;

namespace Raldatro.EquipmentCommand.GUMIGT350
{
    class Command_066 : CommandAbstract
    {
        /// <summary>
        /// Reports which device type this set of builders serves.
        /// </summary>
        public override MacTypeEnum MacType
        {
            get
            {
                return MacTypeEnum.GalnoVoGT350;
            }
        }



        public Command_066()
        {
            this.Add(new Cmd.MESSAGETOUC(), CommandTypeEnum.MESSAGETOUC);
            this.Add(new Cmd.SOSADD(), CommandTypeEnum.SOSADD);
            this.Add(new Cmd.SOSDEL(), CommandTypeEnum.SOSDEL);
            this.Add(new Cmd.MODESWITCH(), CommandTypeEnum.MODESWITCH);
        }
    }
}
