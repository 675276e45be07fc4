using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.XYHH
{
    /// <summary>
    /// 型号：SinoTrack
    /// </summary>
    class Command_050 : CommandAbstract
    {
        public override MacTypeEnum MacType { get { return MacTypeEnum.XYHH; } }

        /// <summary>
        /// Registers the command builders for this make; each CommandTypeEnum maps to one builder
        /// instance.
        /// </summary>
        public Command_050()
        {
            this.Add(new Cmd.GETICCID(), CommandTypeEnum.GETICCID);
            // PARAM inherits GETVERSION, so both send the same version query.
            this.Add(new Cmd.PARAM(), CommandTypeEnum.PARAM);
            this.Add(new Cmd.GETVERSION(), CommandTypeEnum.GETVERSION);
            this.Add(new Cmd.REMOTEUPGRADE(), CommandTypeEnum.REMOTEUPGRADE);
            this.Add(new Cmd.CHANGEIP(), CommandTypeEnum.CHANGEIP);
        }
    }
}
