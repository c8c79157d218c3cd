/*
 * Stand-in for Unity's physics, kept plain: Rigidbody (mass 1, gravity 9.81, drag), sphere and box
 * colliders that may be triggers, and the flat ground of a TerrainCollider. Each step moves every
 * body, stops a falling ball on the ground, and sends the Enter and Exit messages of each pair of
 * colliders that starts or stops to overlap to the scripts of both objects.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		internal Vector3 force;

		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public bool useGravity { get; set; } = true;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public bool freezeRotation { get; set; }

		/// <summary>Unity's default force mode: force × 0.02 s is added to the velocity at the next step.</summary>
		public void AddForce(float x, float y, float z) => force += new Vector3(x, y, z);
	}

	public class Collider : Component
	{
		public bool isTrigger { get; set; }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
	}

	/// <summary>Flat ground at a height.</summary>
	public class TerrainCollider : Collider
	{
		public float height { get; set; }
	}

	public class Collision
	{
		public GameObject gameObject { get; }
		internal Collision(GameObject other) { gameObject = other; }
	}

	public struct RaycastHit
	{
	}

	internal static class Physics
	{
		internal static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		internal static void Step()
		{
			float dt = Time.deltaTime;
			List<Collider> colliders = Engine.activeObjects.SelectMany(o => o.components.OfType<Collider>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			foreach (Rigidbody body in Engine.activeObjects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null).ToList())
			{
				Vector3 v = body.velocity + body.force * 0.02f;
				body.force = Vector3.zero;
				if (body.useGravity) v.y -= 9.81f * dt;
				v *= Mathf.Clamp01(1 - body.drag * dt);
				body.angularVelocity *= Mathf.Clamp01(1 - body.angularDrag * dt);
				Vector3 p = body.transform.position + v * dt;
				SphereCollider ball = body.GetComponent<SphereCollider>();
				foreach (TerrainCollider ground in colliders.OfType<TerrainCollider>())
				{
					float below = ground.height - (p.y + ball.center.y - ball.radius);
					if (below <= 0) continue;
					p.y += below;
					if (v.y < 0) v.y = 0;
				}
				body.velocity = v;
				body.transform.position = p;
				foreach (Collider other in colliders)
					if (other.gameObject != body.gameObject && Overlaps(ball, other)) now.Add((ball, other));
			}
			List<(Collider, Collider)> started = now.Except(contacts).ToList(), ended = contacts.Except(now).ToList();
			contacts = now;
			foreach (var pair in started) Send(pair, "Enter");
			foreach (var pair in ended) Send(pair, "Exit");
		}

		static void Send((Collider a, Collider b) pair, string phase)
		{
			if (pair.a.isTrigger || pair.b.isTrigger)
			{
				pair.a.gameObject.SendMessage("OnTrigger" + phase, pair.b);
				pair.b.gameObject.SendMessage("OnTrigger" + phase, pair.a);
			}
			else
			{
				pair.a.gameObject.SendMessage("OnCollision" + phase, new Collision(pair.b.gameObject));
				pair.b.gameObject.SendMessage("OnCollision" + phase, new Collision(pair.a.gameObject));
			}
		}

		static bool Overlaps(SphereCollider ball, Collider other)
		{
			Vector3 c = ball.transform.TransformPoint(ball.center);
			switch (other)
			{
				case SphereCollider s:
					return Vector3.Distance(c, s.transform.TransformPoint(s.center)) < ball.radius + s.radius;
				case BoxCollider box:
					Vector3 local = box.transform.InverseTransformPoint(c) - box.center, half = box.size / 2;
					Vector3 nearest = new Vector3(Mathf.Clamp(local.x, -half.x, half.x), Mathf.Clamp(local.y, -half.y, half.y), Mathf.Clamp(local.z, -half.z, half.z));
					return Vector3.Distance(local, nearest) < ball.radius;
				case TerrainCollider ground:
					return c.y - ball.radius <= ground.height + 1e-3f;
			}
			return false;
		}
	}
}
