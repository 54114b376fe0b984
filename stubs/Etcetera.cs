// Stand-in for the Etcetera plug-in's toasts and alerts (EtceteraAndroid, EtceteraAndroidManager), not the
// phone's own: a toast prints its text; an alert prints its title, message and buttons, and the player (or a
// test) answers it with one of those buttons, which raises alertButtonClickedEvent with it.
using System;
using System.Linq;
using UnityEngine;

public static class EtceteraAndroid
{
    public static string[] alertButtons;

    public static void showToast(string text, bool useShortDuration) => Engine.Print("toast: " + text);

    public static void showAlert(string title, string message, string positiveButton, string negativeButton)
    {
        alertButtons = new[] { positiveButton, negativeButton };
        Engine.Print($"alert: {title} {message} [{positiveButton}] [{negativeButton}]");
    }

    /// <summary>A press of one of the shown alert's buttons; anything else does nothing.</summary>
    public static void answerAlert(string button)
    {
        if (alertButtons == null || !alertButtons.Contains(button)) return;
        alertButtons = null;
        EtceteraAndroidManager.alertButtonClickedEvent?.Invoke(button);
    }
}

public static class EtceteraAndroidManager
{
    public static Action<string> alertButtonClickedEvent;
}
