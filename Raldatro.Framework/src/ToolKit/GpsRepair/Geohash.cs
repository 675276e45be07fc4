using System;
using System.Text;

namespace Raldatro.Framework.ToolKit.GpsRepair
{
    /// <summary>
    /// Geohash cells: a base-32 string naming a box of latitude and longitude, one character
    /// per five halvings.
    /// </summary>
    public static class Geohash
    {
        public enum Direction
        {
            North,
            South,
            East,
            West
        }

        private const string Base32 = "0123456789bcdefghjkmnpqrstuvwxyz";

        public static string Encode(double latitude, double longitude, int length)
        {
            double[] lat = { -90.0, 90.0 }, lon = { -180.0, 180.0 };
            var hash = new StringBuilder();
            bool even = true;
            int bit = 0, ch = 0;
            while (hash.Length < length)
            {
                var range = even ? lon : lat;
                double value = even ? longitude : latitude;
                double mid = (range[0] + range[1]) / 2;
                if (value >= mid)
                {
                    ch |= 16 >> bit;
                    range[0] = mid;
                }
                else
                {
                    range[1] = mid;
                }
                even = !even;
                if (++bit == 5)
                {
                    hash.Append(Base32[ch]);
                    bit = 0;
                    ch = 0;
                }
            }
            return hash.ToString();
        }

        /// <summary>The cell of the same size next to <paramref name="hash"/> on the given side.</summary>
        public static string CalculateAdjacent(string hash, Direction direction)
        {
            double south, north, west, east;
            Decode(hash, out south, out north, out west, out east);
            double lat = (south + north) / 2, lon = (west + east) / 2;
            double height = north - south, width = east - west;
            switch (direction)
            {
                case Direction.North: lat += height; break;
                case Direction.South: lat -= height; break;
                case Direction.East: lon += width; break;
                case Direction.West: lon -= width; break;
            }
            if (lon >= 180) lon -= 360;
            if (lon < -180) lon += 360;
            lat = Math.Max(-90 + height / 2, Math.Min(90 - height / 2, lat));
            return Encode(lat, lon, hash.Length);
        }

        private static void Decode(string hash, out double south, out double north, out double west, out double east)
        {
            double[] lat = { -90.0, 90.0 }, lon = { -180.0, 180.0 };
            bool even = true;
            foreach (var c in hash.ToLowerInvariant())
            {
                int cd = Base32.IndexOf(c);
                if (cd < 0)
                    throw new ArgumentException("not a geohash: " + hash);
                for (int mask = 16; mask > 0; mask >>= 1)
                {
                    var range = even ? lon : lat;
                    double mid = (range[0] + range[1]) / 2;
                    if ((cd & mask) != 0) range[0] = mid; else range[1] = mid;
                    even = !even;
                }
            }
            south = lat[0]; north = lat[1]; west = lon[0]; east = lon[1];
        }
    }
}
