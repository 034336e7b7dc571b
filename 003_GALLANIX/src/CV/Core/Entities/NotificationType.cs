/*
 * The only kind is UserNotification = 1, so the default value 0 matches no member.
 */
namespace CV.Core.Entities
{
    public enum NotificationType
    {     
        UserNotification=1   
    }   
}
