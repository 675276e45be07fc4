/*
 * Defines the command table for the XY_068_PBD device type. MacType reports the type, and the
 * constructor passes each PBD creator with its CommandTypeEnum key to the inherited Add.
 */
using Raldatro.EquipmentCommand.PBD.Cmd;

namespace Raldatro.EquipmentCommand.PBD
{
    /// <summary>
    /// 新协议标准
    /// </summary>
    class Command_068 : CommandAbstract
    {
        /// <summary>
        /// Returns a constant, so the reported type does not depend on the registered commands.
        /// </summary>
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.XY_068_PBD; }
        }

        /// <summary>
        /// Some keys map to identical output: PROTECTTAPE sends what TAPE sends, and TELALARM
        /// matches GPHONE. Choosing between the keys in each of those pairs does not change the
        /// bytes sent.
        /// </summary>
        public Command_068()
        {
            Add(new TIMEONOFF(), CommandTypeEnum.TIMEONOFF);
            Add(new PHONETAPNEW(), CommandTypeEnum.PHONETAPNEW);
            Add(new WHITEOFF(), CommandTypeEnum.WHITEOFF);
            Add(new FIND(), CommandTypeEnum.FIND);
            Add(new BCALL(), CommandTypeEnum.BCALL);
            Add(new VIBR(), CommandTypeEnum.VIBR);
            Add(new GPHONE(), CommandTypeEnum.GPHONE);
            Add(new PROTECTTAPE(), CommandTypeEnum.PROTECTTAPE);
            Add(new POWERSAVINGMODE(), CommandTypeEnum.POWERSAVINGMODE);
            Add(new TAPE(), CommandTypeEnum.TAPE);
            Add(new SHUTDOWNTTIMESET(), CommandTypeEnum.SHUTDOWNTTIMESET);
            Add(new BOOTTIMESET(), CommandTypeEnum.BOOTTIMESET);
            Add(new REMOTECONTROL(), CommandTypeEnum.REMOTECONTROL);
            Add(new FACTORY(), CommandTypeEnum.FACTORY);
            Add(new BLUE(), CommandTypeEnum.BLUE);
            Add(new URGENT(), CommandTypeEnum.URGENT);
            Add(new PARAM(), CommandTypeEnum.PARAM);
            Add(new BIKEALARMSWITCH(), CommandTypeEnum.BIKEALARMSWITCH);
            Add(new ENCLOSURETYPE(), CommandTypeEnum.ENCLOSURETYPE);
            Add(new SOSADD(), CommandTypeEnum.SOSADD);
            Add(new SETSENSITIVITY(), CommandTypeEnum.SETSENSITIVITY);
            Add(new TELALARM(), CommandTypeEnum.TELALARM);
            Add(new TIMERNEW(), CommandTypeEnum.TIMERNEW);
            Add(new CENTER(), CommandTypeEnum.CENTER);
            Add(new RESET(), CommandTypeEnum.RESET);
            Add(new SHOUTDOWN(), CommandTypeEnum.SHOUTDOWN);
            Add(new CALLTHEROLL(), CommandTypeEnum.CALLTHEROLL);
            Add(new SAFEON(), CommandTypeEnum.SAFEON);
            Add(new SAFEOFF(), CommandTypeEnum.SAFEOFF);
        }
    }
}
