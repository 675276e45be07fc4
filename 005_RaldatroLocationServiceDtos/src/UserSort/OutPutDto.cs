namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 通用返回信息实体类
    /// </summary>
    public class OutPutDto
    {
        /// <summary>
        /// 返回状态
        /// </summary>
        public string success { get; set; }

        /// <summary>
        /// 返回错误代码(本系统正常通过为 0 未通过64/未登录32001/body格式不符合规定64001 /输入参数不符合规定64002/连接数据库错误64003 /**本系统定义代码64004  /不允许ip访问32002/随机字符串32003/timestanmp为空或者超过服务器时间5分钟64005  /返回数据太大64006  /数据库超时64007 /取值为null64008/格式类型错误/应用错误32004（表示用户名，密码，账户type不匹配）/取值为0 64009（EF,自定义错误） / 授权不匹配64010/授权17天不活跃期限过期64011 / 授权过期64012  /授权不存在64013  /授权redis 出错64014 / 授权达到同时上限数65001 / 授权对应ip不符合65002/授权时模块不符合65003 /校验出错64999 /密钥key不存在64015/ 错误暂未定义64999)
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 返回错误描述
        /// </summary>
        public string errorDescribe { get; set; }
        /// <summary>
        /// 返回内部服务ID
        /// </summary>
        public int? returnID { get; set; }
    }
}
