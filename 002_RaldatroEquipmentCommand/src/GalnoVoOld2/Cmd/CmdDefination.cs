/*
 * Builds outgoing commands for the GalnoVoOld2 protocol in the same pattern: each builder formats
 * a text body from ParamData and frames it with Assembles.Assemble. Most results carry response
 * code 0x80 with CanReply set to YES. The tape start and stop builders read the "macName"
 * extension. For the listed models they frame with Assemble0A; for all others they return a fixed
 * seven-byte array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;
using CreateCmd = Raldatro.EquipmentCommand.CreateCommandAbstract;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// The WAKEUP body is the comma-separated list of zero-padded "HHMM" times built from the
    /// "hour:minute" items.
    /// </summary>
    internal class ALARMCLOCKNEW : CreateCmd
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Null or empty items are skipped, and each remaining item must contain ':' or val[1]
            // throws. ["7:5","12:30"] gives "WAKEUP,0705,1230#". If every item is skipped the body
            // becomes "WAKEUP,#".
            var temp = parameters.Param.GetParams().ToList();
            var tempList = new List<string>();
            foreach (var item in temp)
            {
                if (string.IsNullOrEmpty(item)) continue;
                var val = item.Split(':');
                tempList.Add(string.Format("{0}{1}",val[0].PadLeft(2,'0'), val[1].PadLeft(2,'0')));
            }
            var temps = string.Join(",", tempList);
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format("WAKEUP,{0}#", temps)),
            };
        }
    }

    internal class BEGINTAPE : CreateCmd
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The extension key here is "macName", unlike "MacName" in the GalnoVo builders.
            string macname = parameters.GetExtend("macName");
            
            // For these seven models the start command comes from Assemble0A with 0x0A and expects
            // a reply with code 0x80.
            if (macname == "LG01" || macname == "A1" || macname == "A2" || macname == "A3" || macname == "F1" || macname == "F2" || macname=="F3")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble0A((byte)0x0A),
                    RespondCode = new byte[] { 0x80 },
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                // Any other model, including a missing extension, gets this fixed frame. It is
                // returned as is without going through Assembles, has no response code, and its
                // third byte 0x0A matches the value given to Assemble0A above.
                return new CmdResultData()
                {
                    Data = new byte[] { 0x67, 0x67, 0x0A, 0x00, 0x02, 0xff, 0xff }
                };
            }
        }
    }
    internal class CALLFUNCTION : CreateCmd
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Param.Data is placed after "REJECT," unchecked.
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format("REJECT,{0}#", parameters.Param.Data)),
                RespondCode = new byte[] { 0x80 },
                CanReply = ReplyEnum.YES
            };
        }
    }
    /// <summary>
    /// 添加中心号
    /// </summary>
    internal class CENTER : CreateCmd
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format("CENTER,A,{0}#", parameters.Param.Data)),
                RespondCode = new byte[] { 0x80 },
                CanReply = ReplyEnum.YES
            };
        }
    }
    /// <summary>
    /// 取消中心号
    /// </summary>
    internal class CENTERDEL : CreateCmd
    {
        /// <summary>
        /// Unlike the GalnoVo version, this deletion passes the parameter value after "CENTER,D,".
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format("CENTER,D,{0}#", parameters.Param.Data)),
                RespondCode = new byte[] { 0x80 },
                CanReply = ReplyEnum.YES
            };
        }
    }
    /// <summary>
    /// 查询中心号
    /// </summary>
    internal class CENTERNUMQUERY : CreateCmd
    {
        /// <summary>
        /// The query takes no parameter.
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble("CENTER#"),
                RespondCode = new byte[] { 0x80 },
                CanReply = ReplyEnum.YES
            };
        }
    }

    internal class CHANGEIP : CreateCmd
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Param.Data goes into GMNET as a single field, so any commas it contains pass through
            // unchanged as extra fields.
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format("GMNET,{0}#", parameters.Param.Data)),
                RespondCode = new byte[] { 0x80 },
                CanReply = ReplyEnum.YES
            };
        }
    }

    internal class CLOSERELAY : CreateCmd
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Unlike the GalnoVo CLOSERELAY builder, this ignores the model and sends RELAY,1 for
            // every device.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("RELAY,1#"),
                RespondCode = new byte[] { 0x80 },
                CanReply = ReplyEnum.YES
            };
        }
    }

    internal class DEFAULT_MODE : CreateCmd
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Sends WORKMODE,0 with no further fields, unlike the three-field body of the GalnoVo
            // WORKMODE_0_0.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("WORKMODE,0#"),
                RespondCode = new byte[] { 0x80 },
                CanReply = ReplyEnum.YES
            };
        }
    }
    internal class ENDTAPE : CreateCmd
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Same model list and structure as BEGINTAPE, with 0x0B in place of 0x0A both for
            // Assemble0A and as the third byte of the fixed frame.
            string macname = parameters.GetExtend("macName");
            
            if (macname== "LG01" || macname == "A1" || macname == "A2" || macname == "A3" || macname == "F1" || macname == "F2" ||macname == "F3")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble0A((byte)0x0B),
                    RespondCode = new byte[] { 0x80 },
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                return new CmdResultData()
                {
                    Data = new byte[] { 0x67, 0x67, 0x0B, 0x00, 0x02, 0xff, 0xff }
                };
            }
        }
    }
}
