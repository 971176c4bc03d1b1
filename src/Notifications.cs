/*
 * Wraps the UTNotifications manager to initialize local notifications, cancel every scheduled one,
 * and schedule two reminders that are sent only while help.notificationsBool is set.
 */
using UnityEngine;

using UTNotifications;

public class Notifications : MonoBehaviour
{
	public Help help;
    public void InitializeUTNotifications()
    {
            Manager.Instance.Initialize(false, 0, false);
    }

    public void NewPushNotificationScheduled()
	{
        if (help.notificationsBool)
        {
            // Nothing is scheduled unless the idle limit exceeds 1, and that limit is also the
            // delay.
            if (Build.maxIdleTime > 1)
            {
                Manager.Instance.ScheduleNotification(Build.maxIdleTime, "Idle Zoo Tycoon", "Max idle time reached! Your animals have stopped mating", 2);
            }
        }
	}
    public void NewPushNotificationScheduledExtended()
    {
        if (help.notificationsBool)
        {
            Manager.Instance.ScheduleNotification(259200, "Idle Zoo Tycoon", "Your geckos are starting to get lonely.", 3);
        }
    }
    public void CancelNotifications()
    {
            Manager.Instance.CancelAllNotifications();
    }
}
