namespace Raldatro.OpenApi.WeiXin.Extended.TemplateMessage.Data
{
    /// <summary>
    /// 模板消息的数据内容：各字段为 KeyNoteData
    /// </summary>
    public interface IDataContent
    {
    }

    /// <summary>
    /// 模板消息的一个字段
    /// </summary>
    public class KeyNoteData
    {
        public string value { get; set; }
        public string color { get; set; }
    }
}
