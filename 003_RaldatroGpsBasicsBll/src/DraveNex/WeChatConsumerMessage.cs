/*
 * Holds the four fields, first, two keywords and remark, that fill a WeChat template message
 * through IDataContent.
 */
using Raldatro.OpenApi.WeiXin.Extended.TemplateMessage.Data;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class WeChatConsumerMessage : IDataContent
    {
        public KeyNoteData first { get; set; }

        public KeyNoteData keyword1 { get; set; }

        public KeyNoteData keyword2 { get; set; }

        public KeyNoteData remark { get; set; }

    }
}
