// Stand-in for the Android host activity, reached through Unity's AndroidJavaClass, which runs the
// game's ads and carrier billing and is not rebuilt: each call prints "activity: NAME ARGS" and
// answers nothing, so as billing it never answers paid.
using System;

namespace UnityEngine {

	public class AndroidJavaObject : IDisposable {

		public T GetStatic<T>(string fieldName) where T : new()
		{
			return new T();
		}

		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine(("activity: " + methodName + " " + string.Join(" ", args)).TrimEnd());
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {

		public AndroidJavaClass(string className)
		{
		}
	}
}
