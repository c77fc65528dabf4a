// Stand-in for the Unity engine's AndroidJavaObject, a Java object of the Android player: here it stands for
// the game's Android activity, and each call is printed.
namespace UnityEngine
{
	public class AndroidJavaObject : System.IDisposable
	{
		private readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(className + "." + fieldName);

		public void Call(string methodName, params object[] args) => Debug.Log($"[Android] {className}.{methodName} {string.Join(" ", args)}");

		// The player releases the Java reference here; the stand-in holds none.
		public void Dispose()
		{
		}
	}
}
