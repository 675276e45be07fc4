/*
 * Reads and maintains QR code type records, where Id is a string name. Each method resolves the
 * repository factory itself and queries the QRCodeModels repository. Add and update stage their
 * change and then commit the factory's unit of work, returning true only when the commit reports
 * more than zero affected rows. A missing id is reported without an exception: as false on update,
 * and as an empty DTO on single lookup.
 */
using Raldatro.Framework.Data;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class QRcodeTypeBll
    {
        /// <summary>
        /// 获取所有的二维码
        /// </summary>
        public List<QRcodeTypeDto> GetQRcodeTypeList()
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var list = repositoryFactory.CreateQRCodeModels();
            // Rows are sorted by Id. Only Id, Describe, GiftAmount and AddTime are copied, so the
            // increment fields stay unset in this list.
            var listTemp = list.Query().OrderBy(c => c.Id).ToList();
            List<QRcodeTypeDto> listDto = new List<QRcodeTypeDto>();
            foreach (QRCodeModels qrCode in listTemp)
            {
                QRcodeTypeDto QRCodeType = new QRcodeTypeDto();
                QRCodeType.Id = qrCode.Id;
                QRCodeType.Describe = qrCode.Describe;
                QRCodeType.GiftAmount = qrCode.GiftAmount;
                QRCodeType.AddTime = qrCode.AddTime;
                listDto.Add(QRCodeType);
            }
            return listDto;
        }

        /// <summary>
        /// 添加二维码种类
        /// </summary>
        public bool AddQRcodeType(QRcodeTypeDto dto)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
           
            var list =  repositoryFactory.CreateQRCodeModels();
            // All existing Ids are loaded to check for duplicates in memory. A repeated Id returns
            // false before anything is inserted.
            var listTemp = list.Query().Select(c => c.Id).ToList();
            if (listTemp.Contains(dto.Id))
            {
                
                return false;
            }
            QRCodeModels qrCodeModels = new QRCodeModels();
            var mapper = new DataMapper(true);
            // All matching properties are copied from the DTO onto the new entity.
            mapper.Copy(dto, qrCodeModels);

            list.Insert(qrCodeModels);


            // The insert is saved only by this commit.
            return repositoryFactory.GetUnitOfWork().Commit() > 0;

        }


        /// <summary>
        /// Returns only the Id of each type, in query order with no explicit sort.
        /// </summary>
        public List<string> GetQRcodeNames()
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var list = repositoryFactory.CreateQRCodeModels();
            return list.Query().Select(c => c.Id).ToList();
        }

        /// <summary>
        /// 获取单个二维码的信息
        /// </summary>
        /// <param name="id">二维码名称</param>
        public QRcodeTypeDto GetSingleQRcodeType(string id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var list = repositoryFactory.CreateQRCodeModels();
            var singModel = list.Query().Where(c => c.Id == id).FirstOrDefault();
            if(singModel==null)
            {
                // A missing id returns an empty DTO, not null, so callers must look at Id to tell
                // the difference.
                return new QRcodeTypeDto();
            }
            // This view carries the increment settings but leaves out AddTime, unlike the list
            // method.
            return new QRcodeTypeDto() { Id = singModel.Id, Describe = singModel.Describe, GiftAmount = singModel.GiftAmount,IsIncrement=singModel.IsIncrement,Threshold=singModel.Threshold,IncrementMoney=singModel.IncrementMoney };
        }


        /// <summary>
        ///  修改二维码信息
        /// </summary>
        public bool UpdateSingleQRcodeType(QRcodeTypeDto dto, string id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var list = repositoryFactory.CreateQRCodeModels();
            // The id parameter selects the row. Any Id inside dto is ignored, and AddTime is left
            // as it is.
            var model = list.Query().FirstOrDefault(c => c.Id == id);
            if(model==null)
            {
                return false;
            }
            model.Describe = dto.Describe;
            model.GiftAmount = dto.GiftAmount;
            model.IsIncrement = dto.IsIncrement;
            model.Threshold = dto.Threshold;
            model.IncrementMoney = dto.IncrementMoney;

            list.Update(model);
            // A commit that affects no rows is reported as false.
            return repositoryFactory.GetUnitOfWork().Commit() > 0; 
        }

    }
}
