// Stand-in for NGUI's EventDelegate: a callback (or a target and method name) that a widget's
// event list calls.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	public MonoBehaviour target;
	public string methodName;
	private Callback m_callback;

	public EventDelegate() {}
	public EventDelegate(Callback aCallback) { m_callback = aCallback; }
	public EventDelegate(MonoBehaviour aTarget, string aMethodName) { target = aTarget; methodName = aMethodName; }

	public void Execute()
	{
		if (m_callback != null) {
			m_callback();
			return;
		}
		if (target == null || string.IsNullOrEmpty(methodName)) return;
		MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
		if (method == null) {
			Debug.Log("EventDelegate: " + target.GetType().Name + " has no method " + methodName + "()");
			return;
		}
		method.Invoke(target, null);
	}

	// Calls each delegate of a widget's list; a copy is walked so that a handler may change the list.
	public static void Execute(List<EventDelegate> aList)
	{
		if (aList == null) return;
		foreach (EventDelegate d in aList.ToArray()) {
			if (d != null) d.Execute();
		}
	}

	// Two delegates are the same when they call the same method on the same object, so that
	// a list's Remove finds a delegate made anew for the same handler.
	public override bool Equals(object aOther)
	{
		EventDelegate other = aOther as EventDelegate;
		if (other == null) return false;
		if (m_callback != null || other.m_callback != null) return m_callback == other.m_callback;
		return target == other.target && methodName == other.methodName;
	}

	public override int GetHashCode()
	{
		if (m_callback != null) return m_callback.GetHashCode();
		return (target == null ? 0 : target.GetHashCode()) ^ (methodName == null ? 0 : methodName.GetHashCode());
	}
}
