/*
 * Carries a command sender's identity, address, language and int time zone as settable properties
 * with only CLR defaults.
 */
using System;

namespace Raldatro.LocationService.Dtos.AppBlue
{
    public class Cmd_SenderDto
    {
        public string Username { get; set; }

        public string UserType { get; set; }

        public bool Experience { get; set; }

        public Guid Id { get; set; }

        public string Ip { get; set; }

        public string Language { get; set; }

        public int TimeZone { get; set; }
    }
}
