// Stand-in for the ThoughtWorks.QRCode library's QRCodeEncoder (not served by a package registry):
// the members the code calls, handing the encoding on to QRCoder.
using System.Drawing;
using System.Text;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }

        public enum ERROR_CORRECTION { L, M, Q, H }

        public QRCodeEncoder()
        {
            QRCodeEncodeMode = ENCODE_MODE.BYTE;
            QRCodeErrorCorrect = ERROR_CORRECTION.M;
            QRCodeScale = 4;
        }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        /// <summary>1 to 40; 0 takes the smallest version that holds the text.</summary>
        public int QRCodeVersion { get; set; }

        /// <summary>Pixels per module.</summary>
        public int QRCodeScale { get; set; }

        /// <summary>
        /// The text's QR code as a black on white bitmap, the text written in the given encoding.
        /// </summary>
        public Bitmap Encode(string content, Encoding encoding)
        {
            var level = (QRCodeGenerator.ECCLevel)QRCodeErrorCorrect;
            var utf8 = encoding.WebName == "utf-8";
            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(content, level, forceUtf8: utf8, utf8BOM: false,
                eciMode: utf8 ? QRCodeGenerator.EciMode.Utf8 : QRCodeGenerator.EciMode.Default,
                requestedVersion: QRCodeVersion > 0 ? QRCodeVersion : -1))
            using (var code = new QRCoder.QRCode(data))
                return code.GetGraphic(QRCodeScale, Color.Black, Color.White, false);
        }
    }
}
