// Stand-in for DOTween: DOScale tweens a transform's scale in the frame loop, with loops
// (Restart or Yoyo) and auto-kill; DORestart plays the target's kept tweens again from the start,
// and DOKill drops them.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum LoopType
	{
		Restart,
		Yoyo
	}

	public class Tweener
	{
		internal Transform m_target;
		internal Vector3 m_from;
		internal Vector3 m_to;
		internal float m_duration;
		internal int m_loops = 1;
		internal LoopType m_loopType;
		internal bool m_autoKill = true;
		internal float m_elapsed;
		internal bool m_complete;

		public Tweener SetLoops(int loops, LoopType loopType)
		{
			m_loops = loops;
			m_loopType = loopType;
			return this;
		}

		public Tweener SetAutoKill(bool autoKillOnCompletion)
		{
			m_autoKill = autoKillOnCompletion;
			return this;
		}

		/// <summary>Applies the value at the elapsed time; true once every loop has run.</summary>
		internal bool Apply()
		{
			int loop = m_duration > 0 ? (int)(m_elapsed / m_duration) : m_loops;
			bool done = m_loops >= 0 && loop >= m_loops;
			float t = done ? 1f : (m_elapsed - loop * m_duration) / m_duration;
			if (done)
				loop = m_loops - 1;
			bool backwards = m_loopType == LoopType.Yoyo && loop % 2 == 1;
			m_target.localScale = Vector3.Lerp(m_from, m_to, backwards ? 1f - t : t);
			return done;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			Tweener tween = new Tweener { m_target = target, m_from = target.localScale, m_to = Vector3.one * endValue, m_duration = duration };
			DOTween.s_tweens.Add(tween);
			return tween;
		}

		/// <summary>Removes the target's tweens where they stand; returns how many.</summary>
		public static int DOKill(this Transform target)
		{
			return DOTween.s_tweens.RemoveAll(tween => tween.m_target == target);
		}

		/// <summary>Returns how many tweens were restarted.</summary>
		public static int DORestart(this Transform target, bool includeDelay)
		{
			int count = 0;
			foreach (Tweener tween in DOTween.s_tweens)
			{
				if (tween.m_target != target)
					continue;
				tween.m_elapsed = 0;
				tween.m_complete = false;
				tween.m_target.localScale = tween.m_from;
				count++;
			}
			return count;
		}
	}

	public static class DOTween
	{
		internal static readonly List<Tweener> s_tweens = new List<Tweener>();

		internal static void Tick(float deltaTime)
		{
			foreach (Tweener tween in s_tweens.ToArray())
			{
				if (!tween.m_target)
				{
					s_tweens.Remove(tween);
					continue;
				}
				if (tween.m_complete)
					continue;
				tween.m_elapsed += deltaTime;
				tween.m_complete = tween.Apply();
				if (tween.m_complete && tween.m_autoKill)
					s_tweens.Remove(tween);
			}
		}

		internal static void Reset()
		{
			s_tweens.Clear();
		}
	}
}
