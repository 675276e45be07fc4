/*
 * Fills the model registry with one command set per device model. Each Add<T> constructs the set,
 * whose constructor registers that model's builders, and files it under its MacType. Command_065
 * serves ZGX devices with ASCII frames, Command_069 serves ZW devices with binary frames built by
 * MOSAIC, and Command_001 carries only the two base builders.
 */
using Raldatro.EquipmentCommand._803;
using Raldatro.EquipmentCommand.GalteTix;
using Raldatro.EquipmentCommand.BSJ;
using Raldatro.EquipmentCommand.CGJ;
using Raldatro.EquipmentCommand.Cityeasy;
using Raldatro.EquipmentCommand.CXD;
using Raldatro.EquipmentCommand.FBT;
using Raldatro.EquipmentCommand.FreeRoad;
using Raldatro.EquipmentCommand.GALNOVO2012;
using Raldatro.EquipmentCommand.GUMIGT02;
using Raldatro.EquipmentCommand.GUMIGT350;
using Raldatro.EquipmentCommand.GalnoVo;
using Raldatro.EquipmentCommand.GalnoVoOld;
using Raldatro.EquipmentCommand.HOLLOO;
using Raldatro.EquipmentCommand.BrisaRen;
using Raldatro.EquipmentCommand.HZDL;
using Raldatro.EquipmentCommand.JT808;
using Raldatro.EquipmentCommand.Landu;
using Raldatro.EquipmentCommand.LGZ_HY;
using Raldatro.EquipmentCommand.Lridium;
using Raldatro.EquipmentCommand.LVTONG;
using Raldatro.EquipmentCommand.MKT;
using Raldatro.EquipmentCommand.NingXia;
using Raldatro.EquipmentCommand.NM_ST;
using Raldatro.EquipmentCommand.NM_TK;
using Raldatro.EquipmentCommand.OSN_NEW;
using Raldatro.EquipmentCommand.PBD;
using Raldatro.EquipmentCommand.QB;
using Raldatro.EquipmentCommand.RXT;
using Raldatro.EquipmentCommand.SG;
using Raldatro.EquipmentCommand.TBT;
using Raldatro.EquipmentCommand.TianHe;
using Raldatro.EquipmentCommand.AlteNo;
using Raldatro.EquipmentCommand.TianWei;
using Raldatro.EquipmentCommand.ThreeTongchuang;
using Raldatro.EquipmentCommand.VK;
using Raldatro.EquipmentCommand.XYHH;
using Raldatro.EquipmentCommand.YW;
using Raldatro.EquipmentCommand.YYZX;
using Raldatro.EquipmentCommand.ZGX;
using Raldatro.EquipmentCommand.ZW;

namespace Raldatro.EquipmentCommand
{
    /// <summary>
    /// Constructing this runs the CommandContext constructor first, which creates the dictionary
    /// these calls fill.
    /// </summary>
    internal class CommandMapping : CommandContext
    {
        /// <summary>
        /// 映射实体
        /// </summary>
        public CommandMapping()
        {
            // Lookup is by MacType, so the order here does not matter. If two sets report the same
            // MacType, the later Add throws and aborts construction.
            Add<Command_001>();
            Add<Command_016>();
            Add<Command_017>(); 
            Add<Command_018>();

            // Adding a model means writing a CommandAbstract subclass with a unique MacType plus
            // one Add line here; without that line, CommandFactory returns false for the model.
            Add<Command_019>();
            Add<Command_020>(); 
            Add<Command_021>(); 
            Add<Command_032>(); 
            Add<Command_034>(); 
            Add<Command_035>(); 
            Add<Command_036>(); 
            Add<Command_040>(); 
            Add<Command_041>(); 
            Add<Command_043>(); 
            Add<Command_045>(); 
            Add<Command_046>(); 
            Add<Command_050>(); 
            Add<Command_051>(); 
            
            Add<Command_053>(); 
            Add<Command_056>(); 
            Add<Command_057>(); 
            Add<Command_058>(); 
            Add<Command_059>(); 
            Add<Command_060>(); 
            Add<Command_061>(); 
            Add<Command_062>(); 
            Add<Command_063>(); 
            Add<Command_064>(); 
            Add<Command_065>();
            Add<Command_066>();
            Add<Command_067>();
            Add<Command_068>();
            Add<Command_069>();
            Add<Command_070>();
            Add<Command_071>();
            Add<Command_072>();
            Add<Command_073>();
            Add<Command_074>();
            Add<Command_075>();
            Add<Command_076>();
            Add<Command_079>();
            Add<Command_081>();
            Add<Command_082>();
            Add<Command_083>();
            Add<Command_084>();
            Add<Command_085>();
            Add<Command_086>();
            Add<Command_088>();
            Add<Command_089>();
            Add<Command_090>();
            Add<Command_091>();
            Add<Command_092>();
            Add<Command_093>();
            Add<Command_095>();
            Add<Command_096>();
            Add<Command_097>();
            Add<Command_098>();
            // Each set and its builders are created once here and reused for every request, so a
            // builder must not keep per-call state in fields.
            Add<Command_225>();
        }
    }
}
