/*
 * Service for ExpedienteSentNotification records that adds a per-user lookup on top of
 * ServiceBase. The lookup goes to its own ExpedienteSentNotificationDataProvider, created in the
 * constructor, and returns that provider's list as it is.
 */
using CV.Core.Entities;
using CV.Data.DataProvider.Notifications;
using System.Collections.Generic;

namespace CV.Services.Notifications
{
    public class ExpedienteSentNotificationService : CV.Services.Interfaces.ServiceBase<ExpedienteSentNotification, ExpedienteSentNotificationDataProvider>
    {
        private readonly ExpedienteSentNotificationDataProvider _notificationDataProvider;

        public ExpedienteSentNotificationService()
            : base()
        {
            _notificationDataProvider = new ExpedienteSentNotificationDataProvider();
        }

        public IList<ExpedienteSentNotification> GetForUser(int id)
        {
            return _notificationDataProvider.GetForUser(id);
        }
    }
}
