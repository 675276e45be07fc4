/*
 * Maps Param.Data values "0" through "4" onto the SMS texts "VIB0" through "VIB4" by exact string
 * comparison, each with CanReply set to YES.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class VIBRATIONNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;
            // The branches differ only in the digit appended to VIB, so "3" sends "VIB3". Matching
            // is exact, so " 3" or "03" match nothing.
            if (data == "0")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "VIB0"),CanReply=ReplyEnum.YES
                };
            }
            else if (data == "1")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "VIB1"),CanReply=ReplyEnum.YES
                };
            }
            else if (data == "2")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "VIB2"),CanReply=ReplyEnum.YES
                };
            }
            else if (data == "3")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "VIB3"),CanReply=ReplyEnum.YES
                };
            }
            else if (data == "4")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "VIB4"),CanReply=ReplyEnum.YES
                };
            }
            // Any other value, null included, returns null instead of a CmdResultData. A caller
            // that reads the result's fields must check for null first.
            return null;
        }
    }
}
