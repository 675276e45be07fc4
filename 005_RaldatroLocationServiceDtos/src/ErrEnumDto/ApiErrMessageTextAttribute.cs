using System;

namespace Raldatro.LocationService.Dtos.ErrEnumDto
{
    /// <summary>
    /// The message shown for an error code.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ApiErrMessageTextAttribute : Attribute
    {
        public ApiErrMessageTextAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
