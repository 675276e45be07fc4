namespace Raldatro.Framework.Repositories.Extended
{
    /// <summary>
    /// A Redis set of strings.
    /// </summary>
    public class RedisSet
    {
        private readonly string connectionName;
        private readonly string setId;

        public RedisSet(string connectionName, string setId)
        {
            this.connectionName = connectionName;
            this.setId = setId;
        }

        public void Add(string item)
        {
            RedisConnection.GetClient(connectionName).AddItemToSet(setId, item);
        }

        public void Remove(string item)
        {
            RedisConnection.GetClient(connectionName).RemoveItemFromSet(setId, item);
        }

        public bool Contains(string item)
        {
            return RedisConnection.GetClient(connectionName).SetContainsItem(setId, item);
        }
    }
}
