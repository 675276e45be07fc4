// Part of the stand-in for the Taobao Open Platform (TOP) SDK: where DefaultTopClient keeps what it
// was asked to send, in place of the SMS and voice-call gateway.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Top.Api
{
    public static class TopOutbox
    {
        public class Record
        {
            public Record(string apiName, string appKey, object request)
            {
                ApiName = apiName;
                AppKey = appKey;
                Request = request;
                Time = DateTime.UtcNow;
            }

            public string ApiName { get; private set; }
            public string AppKey { get; private set; }
            public object Request { get; private set; }
            public DateTime Time { get; private set; }
        }

        private static readonly List<Record> records = new List<Record>();

        internal static void Add(Record record)
        {
            lock (records)
                records.Add(record);
        }

        /// <summary>Everything accepted so far, oldest first.</summary>
        public static IList<Record> Records
        {
            get { lock (records) return records.ToList(); }
        }

        /// <summary>The last request of type T accepted, or null.</summary>
        public static T Last<T>(Func<T, bool> where) where T : class
        {
            lock (records)
                return records.Select(r => r.Request).OfType<T>().LastOrDefault(where);
        }
    }
}
