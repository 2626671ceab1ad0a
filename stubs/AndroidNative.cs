// Stand-in for the Android native plug-in, which is not here, nor a phone: the notification
// manager keeps the reminders that the app schedules in a list, for the host to print.
using System;
using System.Collections.Generic;
using UnityEngine;

// Made on first use, kept across scenes.
public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new() {
	static T made;
	public static T instance {
		get {
			if(made == null || made.gameObject.destroyed){
				GameObject obj = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(obj);
				made = obj.AddComponent<T>();
			}
			return made;
		}
	}
}

public class AndroidNotificationManager : SA_Singleton<AndroidNotificationManager> {
	public List<(DateTime due, string title, string message)> scheduled = new List<(DateTime, string, string)>();

	public void CancelAllLocalNotifications(){
		scheduled.Clear();
	}
	public int ScheduleLocalNotification(string title, string message, int seconds){
		scheduled.Add((DateTime.Now.AddSeconds(seconds), title, message));
		return scheduled.Count;
	}
}

namespace UnionAssets.FLE {
	public class CEvent {
	}
}
