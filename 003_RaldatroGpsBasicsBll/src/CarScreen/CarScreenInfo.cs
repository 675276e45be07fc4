/*
 * Supports driver work sessions: it registers drivers and work types, checks an employee id and
 * password pair, lists work types and records sessions in a history table. StartWork inserts a row
 * with a new Guid and begin time and returns that Guid. UpdateHis later needs that Guid to stamp
 * the end time, so the two must be called in that order. Each write commits through the unit of
 * work of the factory it obtained.
 */
using Raldatro.GpsModel.CarScreen;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.CarScreen
{
    public class CarScreenInfo
    {

        /// <summary>
        /// 前期录入员工信息
        /// </summary>
        public int InsertDriver(string DeiverName,string pass,string employeeid)
        {
            var repFactory=ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep=repFactory.CreateDriverInfo();
            var add=new DriverInfo();
            // The employee id given by the caller becomes the record key.
            add.Id = employeeid;
            add.AddTime = DateTime.UtcNow;
            add.DeiverName = DeiverName;
            // The license number and phone are constant values for every driver inserted here;
            // only the name, password and id come from the caller.
            add.DriverLicense = "20239589345";
            add.Tel = "111111111111";
            add.Password = pass;
            rep.Insert(add);
            return repFactory.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 录入工种信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int InsertWorkType(string name)
        {
            var repFactory=ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep=repFactory.CreateWorkType();
            var add=new WorkType();
            add.TypeName = name;
            rep.Insert(add);
            return repFactory.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 员工登入
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="pass"></param>
        /// <returns></returns>
        public bool LoginByEmployeeID(string employeeId,string pass)
        {
            var repFactory=ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep=repFactory.CreateDriverInfo();
            // Login succeeds when at least one row has both this id and this exact password value.
            if (rep.Query().Where(o => o.Id == employeeId && o.Password == pass).Count() < 1)
                return false;
            return true;
        }

        /// <summary>
        /// 得到工种
        /// </summary>
        /// <returns></returns>
        public List<WorkType> GetWorkType()
        {
            var repFactory=ServiceLocator.Instance.GetService<IRepositoryFactory>();
            return repFactory.CreateWorkType().Query().ToList();
        }

        /// <summary>
        /// 开始作业
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="worktype"></param>
        /// <returns></returns>
        public Guid StartWork(string employeeId,Guid worktype)
        {
            var repFactory=ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep=repFactory.CreateWorkInfo_His();
            var add=new WorkInfo_His();
            add.Id = Guid.NewGuid();
            add.DriverId = employeeId;
            add.WorkType = worktype;
            add.BeginTime = DateTime.UtcNow;
            rep.Insert(add);
            // Returns the generated Id, not the commit count.
            repFactory.GetUnitOfWork().Commit();
            return add.Id;
        }

        /// <summary>
        /// 结束作业
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int UpdateHis(Guid id)
        {
            var repFactory=ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep=repFactory.CreateWorkInfo_His();
            // Single throws when no session has this id, so an unknown Guid fails with an
            // exception rather than returning 0.
            var data=rep.Query().Where(o=>o.Id==id).Single();
            data.EndTime = DateTime.UtcNow;
            rep.Update(data);
            return repFactory.GetUnitOfWork().Commit() ;
        }
    }
}
