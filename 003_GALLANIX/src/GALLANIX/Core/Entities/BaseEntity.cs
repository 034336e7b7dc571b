using System;

namespace GALLANIX.Core.Entities {
    public abstract class BaseEntity {
        public int Id { get; set; }
        public DateTime FechaDeCreacion { get; set; }
        public int IsDeleted { get; set; }
    }
}
