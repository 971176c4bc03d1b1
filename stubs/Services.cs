// Stand-ins for the outside services the game scripts call: the analytics service, Unity's scene
// manager (only its namespace is used), the device's notification service and the offer wall.
// None of them is reached here; each keeps and prints what it is handed.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Debug.Log("Analytics: " + customEventName + " {" + string.Join(", ", eventData.Select(e => e.Key + "=" + e.Value)) + "}");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UTNotifications
{
    // The device's notification service: one pending notification per id, printed, not shown.
    public class Manager
    {
        readonly Dictionary<int, string> pending = new Dictionary<int, string>();
        public static Manager Instance { get; } = new Manager();

        public bool Initialize(bool willHandleReceivedNotifications, int startId = 0, bool incrementalId = false)
        {
            UnityEngine.Debug.Log("Notifications: initialised");
            return true;
        }

        public void ScheduleNotification(int triggerInSeconds, string title, string text, int id)
        {
            pending[id] = title + ": " + text;
            UnityEngine.Debug.Log("Notifications: #" + id + " in " + triggerInSeconds + " s: " + pending[id] + " (" + pending.Count + " pending)");
        }

        public void CancelAllNotifications()
        {
            pending.Clear();
            UnityEngine.Debug.Log("Notifications: all cancelled (0 pending)");
        }
    }
}

// The offer wall (an ad service): it holds a currency balance, 0 unless a test's own call awards some.
public static class Tapjoy
{
    static int balance;
    public static int GetCurrencyBalance() => balance;
    public static void SpendCurrency(int amount) => balance -= amount;
    public static void AwardCurrency(int amount) => balance += amount;
}
