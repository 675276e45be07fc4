using System;
using System.IO;
using System.Text;
using ThoughtWorks.QRCode.Codec;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class QRMakerUrlBll
    {
        public byte[] QRMakerUrl(string url)
        {
            QRCodeEncoder qRCodeEncoder = new QRCodeEncoder();
            /// <summary>  
            /// 编码模式指示符 Numeric mode ；Alphanumeric mode ；Byte mode ；Kanji mode   
            /// </summary>  
            qRCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            /// <summary>  
            /// 错误修正容量  
            /// L   水平   7%的字码可被修正  
            /// M   水平   15%的字码可被修正  
            /// Q   水平   25%的字码可被修正  
            /// H   水平   30%的字码可被修正  
            /// </summary>  
            qRCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
            /// <summary>  
            /// 版本 versions 7 - 40  
            /// </summary>  
            qRCodeEncoder.QRCodeVersion = 0;
            qRCodeEncoder.QRCodeScale = 4;
            var bitmap = qRCodeEncoder.Encode(url, Encoding.Default);
            MemoryStream stream = new MemoryStream();
            bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            return stream.GetBuffer();
        }
    }
}
