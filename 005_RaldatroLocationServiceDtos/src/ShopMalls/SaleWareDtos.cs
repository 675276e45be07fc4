using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.ShopMalls
{
    /// <summary>
    /// The lists have no constructor, so Categories, Lines and Content are null unless set. Check
    /// IsSpecification before reading Lines.
    /// </summary>
    public class SaleWareModelDto
    {
        public Guid Id { get; set; }
        /// <summary>
        /// 产品主题
        /// </summary>
        public string Theme { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public int Price { get; set; }

        /// <summary>
        /// 分类
        /// </summary>
        public List<string> Categories { get; set; }

        /// <summary>
        /// 是否具有商品规格
        /// </summary>
        public bool IsSpecification { get; set; }

        /// <summary>
        /// 规格信息
        /// </summary>
        public List<SpecificationLine> Lines { get; set; }

        /// <summary>
        /// Content is a list of strings kept in order.
        /// </summary>
        public List<string> Content { get; set; }

        /// <summary>
        ///是否下架产品
        /// </summary>
        public bool IsOff { get; set; }

        /// <summary>
        /// This nested class is referred to from outside as SaleWareModelDto.SpecificationLine.
        /// Each line carries its own int Price, separate from the product Price.
        /// </summary>
        public class SpecificationLine
        {
            public int Index { get; set; }
            public int Price { get; set; }
            public string Data { get; set; }
            public List<string> Displays { get; set; }
        }
    }
    /// <summary>
    /// Data carries the encrypted payload as text; OrderId identifies the order it belongs to.
    /// </summary>
    public class RechargeModel
    {
        /// <summary>
        /// 订单编号 
        /// </summary>
        public Guid OrderId { get; set; }
        /// <summary>
        /// 加密数据
        /// </summary>
        public string Data { get; set; }
    }
}
