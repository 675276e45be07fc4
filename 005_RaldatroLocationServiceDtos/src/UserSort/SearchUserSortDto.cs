/*
 * Holds a search option as value/label strings alongside a Name and Guid Id.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class SearchUserSortDto
    {
        public string value { set; get; }
        public string label { set; get; }
        public string Name { set; get; }
        public Guid Id { set; get; }
    }
}
