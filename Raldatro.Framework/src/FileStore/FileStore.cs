using System;
using System.Configuration;
using System.IO;

namespace Raldatro.Framework.FileStore
{
    /// <summary>
    /// Files kept by name in one store.
    /// </summary>
    public interface IFileStore
    {
        /// <summary>
        /// Stores <paramref name="count"/> bytes of <paramref name="data"/> from
        /// <paramref name="offset"/> and returns the file's name. A name with a dot is kept as
        /// given; one without a dot is taken as the extension of a new name, "&lt;guid&gt;.&lt;ext&gt;".
        /// </summary>
        string Save(string name, byte[] data, int offset, int count);

        /// <summary>The file's bytes, or null when there is no such file.</summary>
        byte[] Get(string name);

        /// <summary>Removes the file; false when there was none.</summary>
        bool Delete(string name);
    }

    /// <summary>
    /// Makes file stores in folders under app setting "FileStoreFolder" (else App_Data/files
    /// under the application folder): one folder per type, per type and day, or "GoFileStore".
    /// </summary>
    public class FileStoreFactory
    {
        /// <summary>The store of the files of <typeparamref name="T"/>.</summary>
        public IFileStore CreateFileStore<T>()
        {
            return new FolderFileStore(Path.Combine(Root(), typeof(T).Name));
        }

        /// <summary>The store of the files of <typeparamref name="T"/> of the UTC day of <paramref name="time"/>.</summary>
        public IFileStore CreateFileStoreToTime<T>(DateTime time)
        {
            var day = time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : time;
            return new FolderFileStore(Path.Combine(Root(), typeof(T).Name, day.ToString("yyyyMMdd")));
        }

        /// <summary>The file server's store (<paramref name="name"/>: a sub-store, "" for the main one).</summary>
        public IFileStore CreateGoFileStore(string name)
        {
            return new FolderFileStore(Path.Combine(Root(), "GoFileStore", name ?? ""));
        }

        private static string Root()
        {
            var folder = ConfigurationManager.AppSettings["FileStoreFolder"];
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(folder) ? Path.Combine("App_Data", "files") : folder);
        }

        private class FolderFileStore : IFileStore
        {
            private readonly string folder;

            public FolderFileStore(string folder)
            {
                this.folder = folder;
            }

            private string PathOf(string name)
            {
                var file = Path.GetFileName(name);
                if (string.IsNullOrEmpty(file) || file != name)
                    throw new ArgumentException("not a file name: " + name);
                return Path.Combine(folder, file);
            }

            public string Save(string name, byte[] data, int offset, int count)
            {
                if (name.IndexOf('.') < 0)
                    name = Guid.NewGuid().ToString("N") + "." + name;
                var path = PathOf(name);
                Directory.CreateDirectory(folder);
                using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                    stream.Write(data, offset, count);
                return name;
            }

            public byte[] Get(string name)
            {
                var path = PathOf(name);
                return File.Exists(path) ? File.ReadAllBytes(path) : null;
            }

            public bool Delete(string name)
            {
                if (string.IsNullOrEmpty(name))
                    return false;
                var path = PathOf(name);
                if (!File.Exists(path))
                    return false;
                File.Delete(path);
                return true;
            }
        }
    }
}
