using Newtonsoft.Json;

namespace Raldatro.LocationExpandService.Address
{
    /// <summary>
    /// 外部接口返回的 JSON 数据转换
    /// </summary>
    public class JsonDataFormat
    {
        public T DeserializeObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
