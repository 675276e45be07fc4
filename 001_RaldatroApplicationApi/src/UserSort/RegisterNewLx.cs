/*
 * Registers a new login account from Email, UserName, Password and Phone through
 * RegisterNewLxBll.Registere and maps its ErrMessgeDto result to a response. Under
 * VerifyAuth(false) it reads nothing from a session.
 */
using System.Net;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.UserSort
{
      /// <summary>
    /// 注册新登录账号
    /// </summary>
     [VerifyAuth(false)]
    public class RegisterNewLx : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RegisterNewLx; }
        }
        protected override object HandleRequest()
        {
            string Email = GetParameters("Email");
            string UserName = GetParameters("UserName");
            string Password = GetParameters("Password");
            string Phone = GetParameters("Phone");
            

            // The four values go to the business layer as sent; nothing is checked or trimmed
            // here.
            ErrMessgeDto errorCode = new RegisterNewLxBll().Registere(Email, UserName, Password,Phone);

            if (errorCode == ErrMessgeDto.SUCCEED_200)
            {
                return Response.Success("");
            }
            else if (errorCode == ErrMessgeDto.REGISTERED)
            {
                // Only REGISTERED gets a 400 with a message; every other code except SUCCEED_200
                // falls through to the 500 below.
                return Response.Fail("用户名已存在", System.Net.HttpStatusCode.BadRequest);
            }

            return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);
            
        }
    }
}
