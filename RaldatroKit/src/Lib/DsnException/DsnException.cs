using System;

namespace RaldatroKit.Lib.DsnException
{
    /// <summary>
    /// A business error that carries the code the old-style JSON answer reports.
    /// </summary>
    public class DsnException : Exception
    {
        public int errCode { get; private set; }

        public DsnException(string message) : this(message, -1)
        {
        }

        public DsnException(string message, int errCode) : base(message)
        {
            this.errCode = errCode;
        }
    }
}
