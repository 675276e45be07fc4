namespace RaldatroKit.Lib.RenrinexException
{
    /// <summary>
    /// The same business error as DsnException, under the name the older handlers use.
    /// </summary>
    public class RenrinexException : DsnException.DsnException
    {
        public RenrinexException(string message) : base(message)
        {
        }

        public RenrinexException(string message, int errCode) : base(message, errCode)
        {
        }
    }
}
