// Stand-in for the MongoDB C# driver's geoNear types (MongoDB.Driver): only the members
// that the code calls.
using System.Collections.Generic;
using MongoDB.Driver.Builders;

namespace MongoDB.Driver
{
    /// <summary>A point: X is the longitude, Y the latitude.</summary>
    public class XYPoint
    {
        public XYPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
    }

    public class GeoNearArgs
    {
        public XYPoint Near { get; set; }
        public int Limit { get; set; }
        /// <summary>Farthest distance kept, in radians; none when not set.</summary>
        public double? MaxDistance { get; set; }
        public bool Spherical { get; set; }
        public double? DistanceMultiplier { get; set; }
        public IMongoQuery Query { get; set; }
    }

    public class GeoNearResult<T>
    {
        internal GeoNearResult(List<Hit> hits)
        {
            Hits = hits;
        }

        public IEnumerable<Hit> Hits { get; private set; }

        public class Hit
        {
            internal Hit(T document, double distance)
            {
                Document = document;
                Distance = distance;
            }

            public T Document { get; private set; }
            public double Distance { get; private set; }
        }
    }
}
