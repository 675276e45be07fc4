namespace Raldatro.LocationService.Infrastructure
{
    /// <summary>
    /// The file stores that the services ask for as IFileStoreFactory: the framework's folder
    /// stores.
    /// </summary>
    public class FileStoreFactory : Raldatro.Framework.FileStore.FileStoreFactory, IFileStoreFactory
    {
    }
}
