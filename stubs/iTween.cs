// Stand-in for iTween: ScaleTo and MoveTo add a tween to the target object that runs in the
// frame loop, linear over its time after its delay, then sends its "oncomplete" message to the
// "oncompletetarget" (the target itself by default). A new tween of the same kind on an object
// replaces the running one.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool m_scale;
	Vector3 m_from;
	Vector3 m_to;
	float m_time;
	float m_delay;
	float m_elapsed;
	bool m_running;
	string m_onComplete;
	GameObject m_onCompleteTarget;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		iTween tween = Add(target, true);
		tween.m_to = (Vector3)args["scale"];
		tween.m_time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
		tween.m_delay = args.ContainsKey("delay") ? System.Convert.ToSingle(args["delay"]) : 0f;
		tween.m_onComplete = args["oncomplete"] as string;
		tween.m_onCompleteTarget = args["oncompletetarget"] as GameObject;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween tween = Add(target, false);
		tween.m_to = position;
		tween.m_time = time;
	}

	static iTween Add(GameObject target, bool scale)
	{
		foreach (Component c in target.m_components.ToArray())
		{
			iTween old = c as iTween;
			if (old && old.m_scale == scale)
				DestroyImmediate(old);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.m_scale = scale;
		return tween;
	}

	void Update()
	{
		m_elapsed += Time.deltaTime;
		if (m_elapsed < m_delay)
			return;
		if (!m_running)
		{
			m_running = true;
			m_from = m_scale ? transform.localScale : transform.position;
		}
		float t = m_time > 0 ? (m_elapsed - m_delay) / m_time : 1f;
		Vector3 value = Vector3.Lerp(m_from, m_to, t);
		if (m_scale)
			transform.localScale = value;
		else
			transform.position = value;
		if (t < 1f)
			return;
		DestroyImmediate(this);
		if (!string.IsNullOrEmpty(m_onComplete))
			(m_onCompleteTarget ? m_onCompleteTarget : gameObject).SendMessage(m_onComplete);
	}
}
