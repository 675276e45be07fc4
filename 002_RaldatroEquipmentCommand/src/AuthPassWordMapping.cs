/*
 * Answers whether a command type needs a password check by lookup in two fixed static sets;
 * CommandFactory forwards its two IsAuth methods straight to these.
 */
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand
{
    /// <summary>
    /// 需要密码验证的指令映射
    /// </summary>
    public class AuthPassWordMapping
    {
        /// <summary>
        /// Seven types need a password: both relay switches, both reset variants, both
        /// factory-reset variants and shutdown.
        /// </summary>
        private static HashSet<CommandTypeEnum> AuthHashSet = new HashSet<CommandTypeEnum>(){
            CommandTypeEnum.CLOSERELAY,// '关闭继电器
            CommandTypeEnum.OPENRELAY,// '打开继电器
            CommandTypeEnum.RESET,// '复位
            CommandTypeEnum.RESETNEW,// '复位
            CommandTypeEnum.FACTORYNEW,// '恢复出厂设置
            CommandTypeEnum.FACTORY,// '恢复出厂设置
            CommandTypeEnum.SHOUTDOWN// '关机
            };

        /// <summary>
        /// 需要配合【CMD】的命令密码验证
        /// </summary>
        private static HashSet<CommandTypeEnum> AuthCmdHashSet = new HashSet<CommandTypeEnum>();

        /// <summary>
        /// 指令类型[true:需要密码校验]
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static bool IsAuthPassWord(CommandTypeEnum commandType)
        {
            return AuthHashSet.Contains(commandType);
        }

        /// <summary>
        /// 指令类型[true:需要配合【CMD】的命令密码验证]
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static bool IsAuthCmdPassWord(CommandTypeEnum commandType)
        {
            // The set starts empty and nothing in this class adds to it, so this returns false for
            // every type.
            return AuthCmdHashSet.Contains(commandType);
        }
    }
}
