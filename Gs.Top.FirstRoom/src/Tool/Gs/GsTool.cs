using System.IO;
using System.Linq;

namespace Gs.Top.FirstRoom.Tool.Gs
{
    public static class GsTool
    {
        public static class GText
        {
            /// <summary>
            /// The non-empty lines of the text file at folder + file, trimmed. A backslash in the
            /// path counts as a folder separator, so Windows-style paths also work under Mono.
            /// </summary>
            public static string[] ReadArray(string folder, string file)
            {
                string path = Path.Combine(folder ?? "", file);
                if (Path.DirectorySeparatorChar != '\\')
                {
                    path = path.Replace('\\', Path.DirectorySeparatorChar);
                }
                return File.ReadAllLines(path)
                    .Select(line => line.Trim())
                    .Where(line => line.Length > 0)
                    .ToArray();
            }
        }
    }
}
