using System;
using Raldatro.Framework.FileStore;

namespace Raldatro.LocationService.Infrastructure
{
    /// <summary>
    /// Gives the file stores of the application: one store per kind of record, a store of a
    /// record kind by date, and the file server's store.
    /// </summary>
    public interface IFileStoreFactory
    {
        /// <summary>The store of the files of records of type T.</summary>
        IFileStore CreateFileStore<T>();

        /// <summary>The store of the files of records of type T kept on the day of time.</summary>
        IFileStore CreateFileStoreToTime<T>(DateTime time);

        /// <summary>The file server's store, under the folder given ("" for its root).</summary>
        IFileStore CreateGoFileStore(string name);
    }
}
