// Stand-in for Unity's player loop, which the example and the tests drive: one frame calls Start
// once on each script of an active object, then Update, then the Invoke calls that have come due.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		class Invocation
		{
			public MonoBehaviour script;
			public string methodName;
			public float time;
		}

		static List<Invocation> invocations = new List<Invocation>();

		internal static void Invoke(MonoBehaviour script, string methodName, float time)
		{
			Invocation invocation = new Invocation();
			invocation.script = script;
			invocation.methodName = methodName;
			invocation.time = time;
			invocations.Add(invocation);
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject obj in GameObject.all.ToArray())
			{
				foreach (Component component in obj.components)
				{
					if (component is MonoBehaviour)
						scripts.Add((MonoBehaviour)component);
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.started && script.gameObject.activeInHierarchy)
				{
					script.started = true;
					script.Call("Start", null);
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (script.started && script.gameObject.activeInHierarchy)
					script.Call("Update", null);
			}
			foreach (Invocation invocation in invocations.ToArray())
			{
				if (invocation.time <= Time.time)
				{
					invocations.Remove(invocation);
					invocation.script.Call(invocation.methodName, null);
				}
			}
		}

		// Unloads the scene: every object and pending Invoke goes, and the clock starts again.
		public static void Reset()
		{
			GameObject.all.Clear();
			invocations.Clear();
			Time.time = 0;
		}
	}
}
