/*
 * Serves helper queries and updates for a logged-in account. It can promote one of the account's
 * direct children to Company grade, count the account's QR codes and direct children, and store or
 * read its signature text through GpsUserSortConfigBll.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

using GpsModel = Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class AssistApiBll
    {
        public ErrMessgeDto PromotedBusiness(string userName, Guid loginId)
        {
            //提升为商户
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var re = repFactory.CreateGpsUserSort();
            // The target is found by username; only its direct parent may promote it, which is
            // checked by ParentID equality.
            var sort = re.Query().Where(c => c.username == userName).FirstOrDefault();
            if (sort == null)
            {
                return ErrMessgeDto.NotExist;
            }
            if (sort.ParentID == loginId)
            {
                sort.grade = GpsModel.UserSort.UserSortGradeEnum.Company;
                re.Update(sort);
                // The commit result is not checked; SUCCESS is returned either way.
                repFactory.GetUnitOfWork().Commit();
                return ErrMessgeDto.SUCCESS;
            }
            return ErrMessgeDto.YouCannotPromoteTheUser;
        }

        public AssistApiDto GetAssistInfo(Guid loginId)
        {
            var ckRepFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //未激活数
            var qrCodeRe = ckRepFactory.CreateQRCodeInfo();
            // Counts every QR code whose UserId is loginId. BindingQRcodeBll moves UserId to the
            // binding account, so a code stays in this count until it is bound.
            var notActive = qrCodeRe.Query().Where(c => c.UserId == loginId).Count();
            //下级用户数
            var gpsSortRe = ckRepFactory.CreateGpsUserSort();
            // Counts direct children only, not deeper descendants.
            var downUser = gpsSortRe.Query().Where(c => c.ParentID == loginId).Count();
            return new AssistApiDto { NotActive = notActive, UnderUser = downUser };
        }


        public bool SetAutograph(string msg, Guid loginId)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var cRep = repFactory.CreateGpsUserSortConfig();
            var bll = new GpsUserSortConfigBll();
            // LoadOrAdd supplies a config even for an account that has none stored, so the update
            // always has a record to change.
            var data = bll.LoadOrAdd(loginId);
            data.Autograph = msg;
            cRep.Update(data);
            return repFactory.GetUnitOfWork().Commit() > 0;

        }

        public string GetAutograph(Guid loginId)
        {
            var bll = new GpsUserSortConfigBll();
            var data = bll.LoadOrDefault(loginId);
            // Autograph is returned as stored, without trimming; CLBGetOwnerLinkTelBll applies
            // TrimNull to it.
            return data.Autograph;
        }
    }
}
