using Raldatro.EquipmentCommand.YW.Cmd;

namespace Raldatro.EquipmentCommand.YW
{
    /// <summary>
    /// 机型注册：YW.Cmd 下的指令
    /// </summary>
    internal class Command_070 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.XY_070_YW; }
        }

        public Command_070()
        {
            Add(new ALARMCLOCKSET(), CommandTypeEnum.ALARMCLOCKSET);
            Add(new BEGIN_UPDOWN_TEST(), CommandTypeEnum.BEGIN_UPDOWN_TEST);
            Add(new CHANGEIP(), CommandTypeEnum.CHANGEIP);
            Add(new CHECK_ALL_CONFIG(), CommandTypeEnum.CHECK_ALL_CONFIG);
            Add(new CLEAN_ELE_INFO(), CommandTypeEnum.CLEAN_ELE_INFO);
            Add(new FINDCAR(), CommandTypeEnum.FINDCAR);
            Add(new GET_GBC_CONFIG(), CommandTypeEnum.GET_GBC_CONFIG);
            Add(new GET_NMD_CONFIG(), CommandTypeEnum.GET_NMD_CONFIG);
            Add(new GET_QSS_CONFIG(), CommandTypeEnum.GET_QSS_CONFIG);
            Add(new GET_SETS_VER(), CommandTypeEnum.GET_SETS_VER);
            Add(new GET_TURN_CONFIG(), CommandTypeEnum.GET_TURN_CONFIG);
            Add(new OP_UPLOAD_LOCAL_MODE(), CommandTypeEnum.OP_UPLOAD_LOCAL_MODE);
            Add(new POWERSAVINGMODENEW(), CommandTypeEnum.POWERSAVINGMODENEW);
            Add(new RESET(), CommandTypeEnum.RESET);
            Add(new RESET_UP_NUM(), CommandTypeEnum.RESET_UP_NUM);
            Add(new SELECT_UPDOWN_TEST(), CommandTypeEnum.SELECT_UPDOWN_TEST);
            Add(new SHME(), CommandTypeEnum.SHME);
        }
    }
}
