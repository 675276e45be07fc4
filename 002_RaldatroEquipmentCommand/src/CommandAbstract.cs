/*
 * Base for one device model's command set, holding a table from command type to builder that
 * constructors fill. TryCreateCommand looks up the builder for the requested type and runs it.
 * Every model starts with PASSTHROUGH and SendDataToDevice registered here, and subclass
 * constructors then add their own types. CommandContext keeps one instance per MacType.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.PublicCmd;
using System;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand
{
    /// <summary>
    /// 定位器指令集抽象类[命令抽象层]
    /// </summary>
    internal abstract class CommandAbstract : ICommand
    {
        /// <summary>
        /// 计算机型号
        /// </summary>
        public abstract MacTypeEnum MacType { get; }

        /// <summary>
        /// 命令字段
        /// </summary>
        private Dictionary<CommandTypeEnum, ICreateCommand> CommandList { get; set; }

        /// <summary>
        /// 基础业务
        /// </summary>
        public CommandAbstract()
        {
            CommandList = new Dictionary<CommandTypeEnum, ICreateCommand>();

            // The base constructor runs before a subclass constructor, so a model that registers
            // PASSTHROUGH or SendDataToDevice again with Add throws; to replace them it must call
            // Update.
            this.Add(new PASSTHROUGH(), CommandTypeEnum.PASSTHROUGH);
            this.Add(new SendDataToDevice(), CommandTypeEnum.SendDataToDevice);
        }

        /// <summary>
        /// 尝试创建命令
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryCreateCommand(ParamData parameters, out ResultData result)
        {
            ICreateCommand command = Set(parameters.CommandType);
            if (command == null)
            {
                result = null;
                return false;
            }
            // CreateCommandAbstract.CreateCommand always returns a new ResultData, so the result
            // is non-null whenever a builder is found and does not throw.
            result = command.CreateCommand(parameters);
            return result != null;
        }

        /// <summary>
        /// 注册新的指令类型
        /// </summary>
        /// <param name="command"></param>
        /// <param name="commandType"></param>
        protected void Add(CreateCommandAbstract command, CommandTypeEnum commandType)
        {
            // A duplicate registration fails at construction time, and the message carries the
            // full name of the concrete model type.
            if (CommandList.ContainsKey(commandType))
            {
                throw new System.ArgumentException(string.Format("{0}:已添加了具有相同键的项。", this.GetType().FullName));
            }
            CommandList.Add(commandType, command);
        }

        /// <summary>
        /// 修改相关指令类型
        /// </summary>
        /// <param name="command"></param>
        /// <param name="commandType"></param>
        protected void Update(CreateCommandAbstract command, CommandTypeEnum commandType)
        {
            // Unlike Add, this overwrites or inserts without a duplicate check.
            CommandList[commandType] = command;
        }

        /// <summary>
        /// 映射实体
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        protected CreateCommandAbstract Set(CommandTypeEnum commandType)
        {
            if (!CommandList.ContainsKey(commandType))
            {
                return null;
            }
            return CommandList[commandType] as CreateCommandAbstract;
        }
    }
}
