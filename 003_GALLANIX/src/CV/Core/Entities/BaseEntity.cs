/*
 * Shared base for entities: integer Id, creation timestamp and an integer IsDeleted marker.
 */
using System;

namespace CV.Core.Entities {
    public abstract class BaseEntity {
        public int Id { get; set; }
        public DateTime FechaDeCreacion { get; set; }
        public int IsDeleted { get; set; }
    }
}
