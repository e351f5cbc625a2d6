// Stand-in for Unity's MonoBehaviour: the base of the scripts, with Invoke and print. Engine.Frame
// calls their Start and Update.
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool started;

		internal void Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			object[] parameters = method.GetParameters().Length == 0 ? null : new object[] { value };
			method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, parameters, null);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, Time.time + time);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
