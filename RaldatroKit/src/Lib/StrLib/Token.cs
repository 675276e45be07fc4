using System;

namespace RaldatroKit.Lib.StrLib
{
    public static class Token
    {
        /// <summary>
        /// A unique id as a short hexadecimal string, made from a new Guid.
        /// </summary>
        public static string GenerateStringID()
        {
            return BitConverter.ToUInt64(Guid.NewGuid().ToByteArray(), 0).ToString("x");
        }
    }
}
