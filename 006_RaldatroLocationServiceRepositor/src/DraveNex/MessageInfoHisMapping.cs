/*
 * Declares a MongoContext over IGetTableName for message info records, whose pre-init hook does no
 * work.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Repositories;
using Raldatro.LocationExpand.Model;
namespace Raldatro.LocationService.Repositories.DraveNex
{
    /// <summary>
    /// 消息信息表
    /// </summary>
    internal class MessageInfoHisMapping
        : MongoContext<IGetTableName>
    {
        /// <summary>
        /// The override is empty, so the IGetTableName parameter goes unused here.
        /// </summary>
        protected override void OnInitBefore(IGetTableName parameter)
        {

        }
    }
}
