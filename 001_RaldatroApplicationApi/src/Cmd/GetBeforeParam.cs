/*
 * Returns the stored parameter string for one command type. The lookup is by device macid or, when
 * macid is null or empty, by the user_id GUID. The command type comes from the describe parameter,
 * which is parsed into CommandTypeEnum. CommandSend supplies the parameter, and a null result is
 * sent back as an empty string.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.EquipmentCommand;
using Raldatro.GpsBasicsBll.Command;
using System;

namespace Raldatro.Application.Api.Cmd
{
    /// <summary>
    /// 获取单条参数信息
    /// </summary>
    [VerifyAuth(true)]
    public class GetBeforeParam : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetBeforeParam;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string user = GetParameters("user_id");
            // Enum.Parse with ignoreCase true accepts any casing of a member name, but a missing
            // or unknown name throws instead of falling back to a default.
            CommandTypeEnum CT = (CommandTypeEnum)Enum.Parse(typeof(CommandTypeEnum), GetParameters("describe"), true);//获取命令类型
            string resultParam = "";//申明返回字符串
            string param = string.Empty;

            if (!string.IsNullOrEmpty(macid)) //mac不为空时
            {
                param = new CommandSend().GetCmdParam(macid, CT);
            }
            else
            {
                // This branch runs only when macid is null or empty, so user_id must then hold a
                // valid GUID string or new Guid throws.
                param = new CommandSend().GetCmdParam(new Guid(user), CT);//获取指令参数
            }
            
            // A null parameter leaves resultParam at "", so the success payload is always a
            // string.
            if (param != null)
            {
                resultParam = param; //获取历史指令并返回
            }

            return Response.Success("",resultParam);

        }
    }
}
