/*
 * Messages between two users. Each subclass fixes its Type by overriding the abstract getter;
 * ExpedienteSentNotification adds a patient id and reports UserNotification.
 */
using System;

namespace CV.Core.Entities {
    public abstract class Notification:BaseEntity {
        public int FromUserId { get; set; }
        public int ToUserId { get; set; }
        public DateTime Fecha { get; set; }
        public string Message { get; set; }
        public abstract NotificationType Type { get; }
    }

    public class ExpedienteSentNotification : Notification {
        public int PacienteId { get; set; }
        public override NotificationType Type {
            get { return NotificationType.UserNotification; }
        }
    }
}
