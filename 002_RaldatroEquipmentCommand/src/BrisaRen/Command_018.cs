/*
 * ShouBang variant of Command_017. Its AddCommand override maps SAFEON and SAFEOFF to SAFEOFF_18,
 * and since it skips the base method, FIND is not registered.
 */
namespace Raldatro.EquipmentCommand.BrisaRen
{
    /// <summary>
    /// 派生车型指令
    /// </summary>
    class Command_018 : Command_017
    {
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.ShouBang; }
        }
  
        protected override void AddCommand()
        {
            Update(new Cmd.SAFEOFF_18(), CommandTypeEnum.SAFEON);
            Update(new Cmd.SAFEOFF_18(), CommandTypeEnum.SAFEOFF);
        }
    }
}
