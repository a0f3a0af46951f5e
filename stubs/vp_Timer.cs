// Stand-in for vp_Timer: delayed calls run in the frame loop. A handle holds one pending call:
// Cancel drops it, and binding a new call to the handle drops the one it held. A call whose
// script has been destroyed is dropped too.
using System.Collections.Generic;
using UnityEngine;

public class vp_Timer
{
	public delegate void Callback();

	public class Handle
	{
		internal Event m_event;

		public void Cancel()
		{
			if (m_event != null)
				m_event.m_done = true;
			m_event = null;
		}
	}

	internal class Event
	{
		internal float m_due;
		internal Callback m_callback;
		internal bool m_done;
	}

	static readonly List<Event> s_events = new List<Event>();

	public static void In(float delay, Callback callback, Handle timerHandle)
	{
		if (timerHandle != null)
			timerHandle.Cancel();
		Event e = new Event { m_due = Time.time + delay, m_callback = callback };
		s_events.Add(e);
		if (timerHandle != null)
			timerHandle.m_event = e;
	}

	/// <summary>Fires the calls that are due, earliest first; calls made now wait for the next frame.</summary>
	internal static void Tick()
	{
		List<Event> due = s_events.FindAll(e => !e.m_done && e.m_due <= Time.time + 1e-5f);
		due.Sort((a, b) => a.m_due.CompareTo(b.m_due));
		foreach (Event e in due)
		{
			if (e.m_done)
				continue;
			e.m_done = true;
			Object target = e.m_callback.Target as Object;
			if ((object)target != null && !target)
				continue;
			try
			{
				e.m_callback();
			}
			catch (System.Exception ex)
			{
				Debug.LogException(ex);
			}
		}
		s_events.RemoveAll(e => e.m_done);
	}

	internal static void Reset()
	{
		s_events.Clear();
	}
}
