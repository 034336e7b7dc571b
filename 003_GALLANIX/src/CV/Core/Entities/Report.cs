/*
 * A stored report design for an entity. Version has no setter and always returns 18.
 */
using System;

namespace CV.Core.Entities {
    public class Report:BaseEntity {
        public int ReporteId { get; set; }
        public string EntityType { get; set; }
        public int EntityId { get; set; }
        public int Version { get { return 18; } }
        public string Design { get; set; }
    }
}
