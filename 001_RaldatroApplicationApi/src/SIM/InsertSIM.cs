/*
 * Adds SIM cards by passing the raw data parameter and an InsertSIMDto, filled from the other
 * request fields, to InsertSIMBll. The result is returned as is.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 添加SIM
    /// </summary>
    [VerifyAuth]
    [VerifyModularOperation((OperationAuthorityType)10)]
    public class InsertSIM : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.InsertSIM; } }

        protected override object HandleRequest()
        {
            InsertSIMDto dto = new InsertSIMDto();

            dto.SortId = string.IsNullOrEmpty(GetParameters("sortId"))? Guid.Empty: new Guid(GetParameters("sortId"));
            var str = GetParameters("data");
            dto.PackageType = GetParameters("packageType");
            // supplierId, both dates, message and initalFace are required. new Guid,
            // DateTime.Parse, bool.Parse and int.Parse throw when they are missing or malformed.
            dto.SupplierId = new Guid(GetParameters("supplierId"));
            // A missing initialPeriod defaults to 12; a missing sortId becomes Guid.Empty.
            dto.InitialPeriod = string.IsNullOrEmpty(GetParameters("initialPeriod")) ?12 : int.Parse(GetParameters("initialPeriod"));
            // DateTime.Parse reads the date with the server's current culture.
            dto.ActivaTionCardDate = DateTime.Parse(GetParameters("activaTionCardDate"));
            dto.LastActivationDate = DateTime.Parse(GetParameters("lastActivationDate"));
            dto.SimType = GetParameters("simType");
            dto.Message = bool.Parse(GetParameters("message"));
            dto.InitalFace= int.Parse(GetParameters("initalFace"));
            var SIMResult = new InsertSIMBll().InsertSIM(str, dto);
            return SIMResult;
        }
    }
}
