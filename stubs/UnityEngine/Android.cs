// Stand-in for Unity's bridge to the Android activity (billing), written from the scripts' calls. The activity
// records each call and answers unpaid: nothing is credited here. Only the activity's own callback, orderProcess
// sent to the orderManager's object after a paid order, credits a purchase; the host and the tests play it.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AndroidJavaObject : IDisposable {
		internal static readonly AndroidJavaObject currentActivity = new AndroidJavaObject();
		// Each call: the method name and its arguments, joined by spaces.
		public static readonly List<string> calls = new List<string>();

		public void Call(string methodName, params object[] args) {
			calls.Add(methodName + " " + string.Join(" ", args));
		}

		public void Dispose() {
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) {
		}

		public T GetStatic<T>(string fieldName) {
			return fieldName == "currentActivity" ? (T)(object)currentActivity : default(T);
		}
	}
}
