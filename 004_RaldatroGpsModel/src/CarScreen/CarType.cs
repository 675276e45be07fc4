/*
 * A car type reuses the work type's generated Guid Id and TypeName.
 */
namespace Raldatro.GpsModel.CarScreen {
    /// <summary>
    /// 车型对象
    /// </summary>
    public class CarType : WorkType {
        public CarType() : base() { }
    }
}
