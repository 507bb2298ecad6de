// Replacement for DOTween's DOJump (DG.Tweening), which no package registry here serves. Written
// from how src/ calls it, with only those members: the jump is a component on its object, run by
// the engine's frames, so it stops with its object.
using System;
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>Linear, the only ease src/ asks for, makes the travel even over the time.</summary>
	public enum Ease { Linear }

	public static class ShortcutExtensions
	{
		/// <summary>
		/// Over duration seconds the world position goes from where it is to endValue, rising
		/// jumpPower above the straight path and back down numJumps times.
		/// </summary>
		public static Tween DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			var tween = target.gameObject.AddComponent<Tween>();
			tween.start = target.position;
			tween.end = endValue;
			tween.jumpPower = jumpPower;
			tween.numJumps = numJumps;
			tween.duration = duration;
			tween.snapping = snapping;
			return tween;
		}
	}

	public class Tween : MonoBehaviour
	{
		internal Vector3 start, end;
		internal float jumpPower, duration;
		internal int numJumps;
		internal bool snapping;
		private float elapsed;

		/// <summary>The travel is already even (Linear), so this only hands the tween back.</summary>
		public Tween SetEase(Ease ease) => this;

		private void Update()
		{
			elapsed += Time.deltaTime;
			float t = elapsed >= duration - 1e-4f ? 1f : elapsed / duration;
			float hop = t * numJumps % 1f;
			var position = start + (end - start) * t + new Vector3(0f, 4f * jumpPower * hop * (1f - hop), 0f);
			if (snapping)
			{
				position = new Vector3((float)Math.Round(position.x), (float)Math.Round(position.y), (float)Math.Round(position.z));
			}
			transform.position = position;
			if (t >= 1f)
			{
				Destroy(this);
			}
		}
	}
}
