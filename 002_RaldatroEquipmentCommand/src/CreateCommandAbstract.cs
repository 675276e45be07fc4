/*
 * Base for a single command builder: subclasses produce the bytes in Create, and CreateCommand
 * wraps them into the ResultData that callers receive.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand
{
    /// <summary>
    /// 创建命令抽象类
    /// </summary>
    internal abstract class CreateCommandAbstract : ICreateCommand
    {
        /// <summary>
        /// 创建命令
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public ResultData CreateCommand(ParamData parameters)
        {
            CmdResultData resultdata = Create(parameters);
            // The bytes, reply flag, respond code and ExtData come from the builder, while
            // MacType, CommandType and Macid are copied from the request. If Create returns null
            // this throws, and CommandFactory turns that into false.
            return new ResultData()
            {
                CmdData = resultdata.Data,
                CanReply = resultdata.CanReply,
                MacType = parameters.MacType,
                CommandType = parameters.CommandType,
                Macid = parameters.Macid,
                RespondCode = resultdata.RespondCode,
                ExtData = resultdata.ExtData
            };
        }

        /// <summary>
        /// 生成命令字节
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public abstract CmdResultData Create(ParamData parameters);
    }
}
