using System;

namespace Raldatro.GpsModel.CarScreen {
    /// <summary>
    /// 工种
    /// </summary>
    public class WorkType {
        /// <summary>
        /// Each instance, including a CarType, is given a new Id, so no two objects share a key
        /// unless one is overwritten.
        /// </summary>
        public WorkType() {
            this.Id = Guid.NewGuid();
        }
        /// <summary>
        /// 键
        /// </summary>
        public Guid Id { get; set; }
        
        /// <summary>
        /// 名称
        /// </summary>
        public string TypeName { get; set; }
    }
}
