/*
 * Public entry point that builds device command bytes. It picks the model's command set by
 * ParamData.MacType, then lets that set build the requested CommandType. The mapping is built once
 * in the static constructor and shared by all instances.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand
{
    /// <summary>
    /// 命令工厂
    /// </summary>
    public class CommandFactory
    {
        private static CommandContext Context { get; set; }

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static CommandFactory()
        {
            // A duplicate MacType in CommandMapping throws here, and that surfaces as
            // TypeInitializationException on first use of CommandFactory.
            Context = new CommandMapping();
        }

        /// <summary>
        /// 指令类型[true:需要密码校验]
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public bool IsAuthPassWord(CommandTypeEnum commandType)
        {
            return AuthPassWordMapping.IsAuthPassWord(commandType);
        }

        /// <summary>
        /// 指令类型[true:需要配合【CMD】的命令密码验证]
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public bool IsAuthCmdPassWord(CommandTypeEnum commandType)
        {
            return AuthPassWordMapping.IsAuthCmdPassWord(commandType);
        }

        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public bool TryCreateCommand(ParamData parameters, out ResultData result)
        {
            // Null parameters, an unknown model or type, or a builder whose Create returns null (a
            // NullReferenceException in CreateCommandAbstract) all give false with result null;
            // other builder exceptions, such as format or index errors, propagate to the caller.
            result = null;
            try
            {
                ICommand command = Context.Set(parameters.MacType);
                if (command == null) return false;
                return command.TryCreateCommand(parameters, out result);
            }
            catch (KeyNotFoundException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
