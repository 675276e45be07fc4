/*
 * Registers thirty-four RXT builders, each under its CommandTypeEnum value through the inherited
 * Add, and reports XY_083_RXT as the machine type. Each builder turns a ParamData into a framed
 * byte array through RXT Assembles.Assemble, so this constructor is where the command types
 * available for this machine type are listed. A new RXT command needs its own
 * CreateCommandAbstract subclass plus a line here. Each builder is a fresh instance created once,
 * when this class is constructed.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT
{
    class Command_083 : CommandAbstract
    {

        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.XY_083_RXT; }
        }

        public Command_083()
        {
            this.Add(new Cmd.PARAM(), CommandTypeEnum.PARAM );
            this.Add(new Cmd.STATUS(), CommandTypeEnum.STATUS);
            // The builders fall into groups by the id they pass to Assemble. 0x87 (135) is used
            // for content-only actions such as OPENRELAY, CLOSERELAY, FACTORY, RESET and the door
            // and window pairs. 0x86 (134) is used for value-setting builders such as CHANGEIP,
            // HBT, MAXSPEED and the WiFi ones. 0x8A is used for STATUS, 0x8B for PARAM and
            // PASSQUERY, and 0x84 for GETICCID.
            this.Add(new Cmd.OPENRELAY(), CommandTypeEnum.OPENRELAY);
            this.Add(new Cmd.CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            this.Add(new Cmd.CHANGEIP(), CommandTypeEnum.CHANGEIP);
            this.Add(new Cmd.CHANGEMACHINEID(), CommandTypeEnum.CHANGEMACHINEID);
            this.Add(new Cmd.FACTORY(), CommandTypeEnum.FACTORY);
            this.Add(new Cmd.GETICCID(), CommandTypeEnum.GETICCID);
            this.Add(new Cmd.HBT(), CommandTypeEnum.HBT);
            this.Add(new Cmd.LOCKDOOR(), CommandTypeEnum.LOCKDOOR);
            this.Add(new Cmd.IGNITION(), CommandTypeEnum.IGNITION);
            this.Add(new Cmd.STALLING(), CommandTypeEnum.STALLING);
            this.Add(new Cmd.OPENTRUNK(), CommandTypeEnum.OPENTRUNK);
            this.Add(new Cmd.MAXSPEED(), CommandTypeEnum.MAXSPEED);
            this.Add(new Cmd.OPENDOOR(), CommandTypeEnum.OPENDOOR);
            this.Add(new Cmd.REMOTEUPGRADE(), CommandTypeEnum.REMOTEUPGRADE);
            this.Add(new Cmd.RESET(), CommandTypeEnum.RESET);
            this.Add(new Cmd.SAFEON(), CommandTypeEnum.SAFEON);
            this.Add(new Cmd.SAFEOFF(), CommandTypeEnum.SAFEOFF);
            this.Add(new Cmd.SETCFGWY_MODE1(), CommandTypeEnum.SETCFGWY_MODE1);
            this.Add(new Cmd.SETCFGWY_MODE2(), CommandTypeEnum.SETCFGWY_MODE2);
            this.Add(new Cmd.SHOUTDOWN(), CommandTypeEnum.SHOUTDOWN);
            this.Add(new Cmd.FALLING_WINDOW(), CommandTypeEnum.FALLING_WINDOW);
            this.Add(new Cmd.LIFTING_WINDOW(), CommandTypeEnum.LIFTING_WINDOW);
            this.Add(new Cmd.FLASHOFLIGHT(), CommandTypeEnum.FLASHOFLIGHT);
            this.Add(new Cmd.PASSQUERY(), CommandTypeEnum.PASSQUERY);
            this.Add(new Cmd.MODESWITCH(), CommandTypeEnum.MODESWITCH);
            this.Add(new Cmd.UNALARM_WORD(), CommandTypeEnum.UNALARM_WORD);
            this.Add(new Cmd.STALLING_TIME(), CommandTypeEnum.STALLING_TIME);
            this.Add(new Cmd.TRUNK_SET(), CommandTypeEnum.TRUNK_SET);
            this.Add(new Cmd.WINDOW_SET(), CommandTypeEnum.WINDOW_SET);
            this.Add(new Cmd.SETWIFINAME(), CommandTypeEnum.SETWIFINAME);
            this.Add(new Cmd.SETWIFIPASSWORD(), CommandTypeEnum.SETWIFIPASSWORD);
            this.Add(new Cmd.BLUE(), CommandTypeEnum.BLUE);
            
        }
    }
}
