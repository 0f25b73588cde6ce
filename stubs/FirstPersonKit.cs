// A plain stand-in for the first-person kit: only the members the scripts call.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class vp_FPSPlayer : MonoBehaviour
{
	public Transform homeBase;
	public Vector3 flagPosition;
	public void GoToHomeBase() => transform.position = homeBase.position;
	public void SetFlagPosition(Vector3 position) => flagPosition = position;
}

public class vp_DamageHandler : MonoBehaviour
{
	public float MinDeathDelay, MaxDeathDelay;
	public GameObject DeathEffect;
	protected float m_CurrentHealth = 10;

	protected void RemoveBulletHoles()
	{
		foreach (Transform hole in transform)
			if (hole.gameObject.tag == "BulletHole")
				Destroy(hole.gameObject);
	}
}

public static class vp_Timer
{
	public delegate void Callback();
	static float now;
	static List<(float due, Callback callback)> pending = new();
	/// <summary>
	/// Iterations and interval are ignored, so each callback runs just once, unlike the kit's
	/// repeating timer.
	/// </summary>
	public static void In(float delay, Callback callback, int iterations, float interval) => pending.Add((now + delay, callback));

	public static void Advance(float seconds)
	{
		now += seconds;
		foreach (var p in pending.Where(p => p.due <= now).ToList()) { pending.Remove(p); p.callback(); }
	}
}
