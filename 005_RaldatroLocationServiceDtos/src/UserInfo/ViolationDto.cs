/*
 * Holds a violation query reply: a success flag, province, city, hphm, hpzl and a collection of
 * Lists rows, all of whose fields, money included, are strings.
 */
using System.Collections.Generic;
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class QueryViolationDto
    {
        public bool success { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string hphm { get; set; }
        public string hpzl { get; set; }
        /// <summary>
        /// The type does not create lists, so it is null until assigned.
        /// </summary>
        public List<Lists> lists { get; set; }
    }
    public class Lists
    {
        public string date { get; set; }
        public string area { get; set; }
        public string act { get; set; }
        public string code { get; set; }
        public string fen { get; set; }
        public string money { get; set; }
        public string handled { get; set; }
    }
}
