/*
 * Fetches one system role by id and translates the display text of each entry in its
 * AllUserTypeList before returning the whole DTO.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;
using System;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    ///  获取系统角色
    /// </summary>
     [VerifyAuth(true)]
    public class GetSystemRole : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetSystemRole; }
        }

        protected override object HandleRequest()
        {
            Guid Id = Guid.Parse(GetParameters("id"));
            GetSystemRoleDto dto = new GetSystemRoleListBll().GetSystemRole(Id);

            // Each entry's Translation is used as the key for lang; a non-empty result replaces
            // it, and an empty result leaves the original text.
            foreach (GetSystemRoleNameDto d in dto.AllUserTypeList)
            {
                // Any exception from lang is swallowed, so a failing entry keeps its untranslated
                // text and the loop moves on to the next.
                try
                {
                    d.Translation = string.IsNullOrEmpty(lang(d.Translation)) ? d.Translation : lang(d.Translation);
                }
                catch (Exception)
                {
                }
            }

            return Response.Success(dto);
        }
    }
}
