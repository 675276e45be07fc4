/*
 * Reads and writes System_Role rows through the repository factory obtained from ServiceLocator,
 * and shapes them into list, name-list and detail DTOs for role screens. Each read method resolves
 * its own repository and queries on its own. The detail read loads the target row, then loads
 * every role to build the selectable user-type list, and adds all names of OperationAuthorityType.
 * Add and edit fill an entity from the DTO and report success only when the unit of work's Commit
 * returns a positive count. The two parsers turn comma-separated text from the edit DTO into typed
 * lists and skip tokens that do not parse.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetSystemRoleListBll
    {
        /// <summary>
        /// 获取系统权限表列表
        /// </summary>
        /// <returns></returns>
        public List<GetSystemRoleListDto> GetSystemRoleList()
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateSystem_Role();
            // Rows are sorted by Monitor before mapping, so the returned DTO list keeps that
            // order.
            var list = repo.Query().OrderBy(c => c.Monitor).ToList();
            var listdto = new List<GetSystemRoleListDto>();
            // DataMapper copies matching members from entity to DTO; the assignments after Copy
            // then override the text and nullable fields so they reach the caller trimmed or as 0.
            var exp = new Framework.Data.DataMapper(false);
            foreach (var item in list)
            {
                GetSystemRoleListDto dto = new GetSystemRoleListDto();
                exp.Copy(item, dto);
                dto.Describe = item.Describe.TrimNull();
                dto.Translation = item.Translation.TrimNull();
                // Null Dealer, Dealer4s and Monitor become 0, so a caller cannot tell a stored 0
                // from a missing value.
                dto.Dealer = item.Dealer.HasValue ? item.Dealer.Value : 0;
                dto.Dealer4s = item.Dealer4s.HasValue ? item.Dealer4s.Value : 0;
                dto.Monitor = item.Monitor.HasValue ? item.Monitor.Value : 0;
                listdto.Add(dto);
            }
            return listdto;
        }

        /// <summary>
        /// 获取系统权限表的角色名称列表
        /// </summary>
        /// <returns></returns>
        public List<GetSystemRoleNameDto> GetSystemNameList()
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateSystem_Role();
            var list = repo.Query().OrderBy(c => c.Usertype).ToList();
            var listdto = new List<GetSystemRoleNameDto>();
            foreach (var item in list)
            {
                // Roles without a Translation are left out, so the name list can be shorter than
                // the table; an empty table gives an empty list.
                if (!string.IsNullOrEmpty(item.Translation))
                {
                    listdto.Add(new GetSystemRoleNameDto { Usertype = item.Usertype, Translation = item.Translation });
                }
            }
            return listdto;
        }

        /// <summary>
        /// 获取某条系统权限信息
        /// </summary>
        /// <returns></returns>
        public GetSystemRoleDto GetSystemRole(Guid id)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateSystem_Role();
            // The target row is looked up by id, and a second, separate query below loads every
            // role for the choice list.
            var model = repo.Query().Where(c => c.Id == id).FirstOrDefault();
            var list = repo.Query().OrderBy(c => c.Usertype).ToList();
            var listdto = new List<GetSystemRoleNameDto>();          //用户类型集合--Dealer

            foreach (var item in list)
            {
                // Unless the role being read has Usertype 1 itself, the role with Usertype 1 is
                // left out of the choices. For example, reading a Usertype 3 role offers 2, 3 and
                // so on but not 1, while reading the Usertype 1 role offers 1 as well. Roles with
                // an empty Translation are still dropped.
                if (model.Usertype != 1 && item.Usertype == 1)
                {
                    continue;
                }
                else if (!string.IsNullOrEmpty(item.Translation))
                {
                    listdto.Add(new GetSystemRoleNameDto { Usertype = item.Usertype, Translation = item.Translation });
                }
            }
            var itemList = new List<string>();          //用户类型集合--前端的格式
            // Every declared name of OperationAuthorityType is offered, ordered as Enum.GetNames
            // returns them, which is by underlying value.
            foreach (var item in Enum.GetNames(typeof(OperationAuthorityType)))
            {
                itemList.Add(item.ToString());
            }
            var dto = new GetSystemRoleDto
            {
                Id = model.Id,
                Usertype = model.Usertype,
                Dealer = model.Dealer.HasValue ? model.Dealer.Value : 0,
                Dealer4s = model.Dealer4s.HasValue ? model.Dealer4s.Value : 0,
                Monitor = model.Monitor.HasValue ? model.Monitor.Value : 0,
                Translation = model.Translation.TrimNull(),
                Describe = model.Describe,
                UserTypeList = model.UserTypeList,
                OperationAuthority = model.OperationAuthority == null ? new List<string>() : GetEnumName(model.OperationAuthority),
                AllUserTypeList = listdto,      //用户类型集合
                AllOperationAuthority = itemList     //全部权限集合   
            };
            return dto;
        }
        /// <summary>
        /// 转换枚举字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public  List<string> GetEnumName(List<OperationAuthorityType> data)
        {
            List<string> strlist = new List<string>();
            foreach (var item in data)
            {
                strlist.Add(item.ToString());
            }
            return strlist;
        }

        /// <summary>
        /// 新增一条用户角色
        /// </summary>
        /// <param name="data">新增实体</param>
        /// <returns></returns>
        public bool AddSystemRole(GetSystemRoleListDto data)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateSystem_Role();
            // Only Id, Usertype, Translation and Describe are set. Dealer, Dealer4s, Monitor,
            // UserTypeList and OperationAuthority keep whatever a new System_Role holds.
            System_Role model = new System_Role();
            model.Id = data.Id;
            model.Usertype = data.Usertype;
            model.Translation = data.Translation;
            model.Describe = data.Describe;
            repo.Insert(model);
            // A zero commit count returns false rather than throwing.
            var count = rFactory.GetUnitOfWork().Commit();
            if (count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 编辑一条用户角色信息
        /// </summary>
        /// <returns></returns>
        public bool EditSystemRole(GetSystemRoleListDto data, Guid id)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateSystem_Role();
            // The existing row is loaded by id. Only the fields assigned below change, so Dealer
            // and Dealer4s keep their stored values.
            System_Role model = repo.Query().Where(c => c.Id == id).FirstOrDefault();
            model.Usertype = data.Usertype;
            // AllUserTypeList and AllOperationAuthority arrive as comma-separated text and are
            // parsed here. For example, "1,2,x" becomes [1, 2].
            model.UserTypeList = GetAllUserTypeList(data.AllUserTypeList);
            model.OperationAuthority = GetAllOperationAuthority(data.AllOperationAuthority);
            model.Translation = data.Translation;
            model.Describe = data.Describe;
            model.Monitor = data.Monitor;
            repo.Update(model);
            var count = rFactory.GetUnitOfWork().Commit();
            if (count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 类型转换
        /// </summary>
        /// <returns></returns>
        public List<int> GetAllUserTypeList(string msg)
        {
            var list = new List<int>();
            // "3,,5" splits into "3", "" and "5". The empty token fails TryParse and is dropped,
            // giving [3, 5]. An empty string gives an empty list.
            var data = msg.Split(',');
            for (int i = 0; i < data.Length; i++)
            {
                int item = 0;
                if (int.TryParse(data[i], out item))
                {
                    list.Add(item);
                }
            }
            return list;
        }
        /// <summary>
        /// 类型转换
        /// </summary>
        /// <returns></returns>
        public List<OperationAuthorityType> GetAllOperationAuthority(string msg)
        {
            var list = new List<OperationAuthorityType>();
            // Enum.TryParse here matches names with exact case and also accepts numeric text, so
            // "5" is kept even if no member has value 5. Unmatched tokens are skipped.
            var data = msg.Split(',');
            OperationAuthorityType temp;
            for (int i = 0; i < data.Length; i++)
            {
                if (Enum.TryParse(data[i], out temp))
                {
                    list.Add(temp);
                }
            }
            return list;
        }
    }
}
