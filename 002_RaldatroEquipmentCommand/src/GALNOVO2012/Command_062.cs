using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.GALNOVO2012.Cmd;

namespace Raldatro.EquipmentCommand.GALNOVO2012
{
    /// <summary>
    /// 国迈2012 命令集
    /// </summary>
    class Command_062 : CommandAbstract
    {
        /// <summary>
        /// GALNOVO2012 command set; each entry sends one fixed text command, and every command expects
        /// response 0x80.
        /// </summary>
        public override MacTypeEnum MacType => MacTypeEnum.GALNOVO2012;

        public Command_062()
        {
            Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
            Add(new MESSAGETOUC(), CommandTypeEnum.MESSAGETOUC);
            Add(new STATUS(), CommandTypeEnum.STATUS);
            Add(new RESET(), CommandTypeEnum.RESET);
            Add(new PARAM(), CommandTypeEnum.PARAM);
            Add(new WHERE(), CommandTypeEnum.WHERE);
        }
    }
}
