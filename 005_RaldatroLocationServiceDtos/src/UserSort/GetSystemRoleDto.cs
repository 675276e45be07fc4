using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 系统角色权限列表
    /// </summary>
    public class GetSystemRoleListDto
    {
        /// <summary>
        /// 系统角色权限Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户类型节点
        /// </summary>
        public int Usertype { get; set; }
        /// <summary>
        /// 代理商查看权限
        /// </summary>
        public int Dealer { get; set; }
        /// <summary>
        /// 4S店查看权限
        /// </summary>
        public int Dealer4s { get; set; }
        /// <summary>
        /// 监控中心查看权限
        /// </summary>
        public int Monitor { get; set; }
        /// <summary>
        /// BS查看权限
        /// </summary>
        public int BS { get; set; }
        /// <summary>
        /// 用户类型节点翻译
        /// </summary>
        public string Translation { get; set; }
        /// <summary>
        /// 用户类型节点描述
        /// </summary>
        public string Describe { get; set; }
        /// <summary>
        /// 系统角色权限
        /// </summary>
        public string AllUserTypeList { get; set; }
        /// <summary>
        /// 全部权限操作
        /// </summary>
        public string AllOperationAuthority { get; set; }
    }
    /// <summary>
    /// 系统角色权限
    /// </summary>
    public class GetSystemRoleNameDto
    {
        /// <summary>
        /// 用户类型节点
        /// </summary>
        public int Usertype { get; set; }
        /// <summary>
        /// 用户类型节点翻译
        /// </summary>
        public string Translation { get; set; }
    }
    /// <summary>
    /// 获取系统角色权限信息
    /// </summary>
    public class GetSystemRoleDto
    {
        /// <summary>
        /// 系统角色权限Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户类型节点
        /// </summary>
        public int Usertype { get; set; }
        /// <summary>
        /// 代理商查看权限
        /// </summary>
        public int Dealer { get; set; }
        /// <summary>
        /// 4S店查看权限
        /// </summary>
        public int Dealer4s { get; set; }
        /// <summary>
        /// 监控中心查看权限
        /// </summary>
        public int Monitor { get; set; }
        /// <summary>
        /// BS查看权限
        /// </summary>
        public int BS { get; set; }
        /// <summary>
        /// 用户类型节点翻译
        /// </summary>
        public string Translation { get; set; }
        /// <summary>
        /// 用户类型节点描述
        /// </summary>
        public string Describe { get; set; }
        /// <summary>
        /// 系统角色权限
        /// </summary>
        public List<int> UserTypeList { get; set; }
        /// <summary>
        /// 操作权限列表
        /// </summary>
        public List<string> OperationAuthority { get; set; }
        /// <summary>
        /// 全部系统角色权限
        /// </summary>
        public List<GetSystemRoleNameDto> AllUserTypeList { get; set; }
        /// <summary>
        /// 全部权限操作
        /// </summary>
        public List<string> AllOperationAuthority { get; set; }
    }
}
