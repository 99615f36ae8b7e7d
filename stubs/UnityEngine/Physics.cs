// Stand-in for Unity's cameras, rays, colliders and renderers (not Unity itself): an orthographic camera looking
// down z, and box colliders hit where a ray along z passes through their box.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin { get; set; }
		public Vector3 direction { get; set; }
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
	}

	public sealed class Camera : Behaviour
	{
		/// <summary>Half the screen's height in world units.</summary>
		public float orthographicSize = 1f;

		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }
		public float aspect { get; set; } = 4f / 3f;

		float Unit { get { return orthographicSize * 2f / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width / 2f) * Unit, c.y + (position.y - Screen.height / 2f) * Unit, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(Screen.width / 2f + (position.x - c.x) / Unit, Screen.height / 2f + (position.y - c.y) / Unit, position.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), new Vector3(0, 0, 1));
		}
	}

	/// <summary>A box collider: size in local units, centred on its object.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public bool enabled = true;

		internal bool Contains(Vector3 p)
		{
			if (!enabled || !gameObject.activeInHierarchy) return false;
			Vector3 c = transform.position, s = Vector3.Scale(transform.lossyScale, size);
			return System.Math.Abs(p.x - c.x) <= System.Math.Abs(s.x) / 2f && System.Math.Abs(p.y - c.y) <= System.Math.Abs(s.y) / 2f;
		}

		/// <summary>
		/// Ignores direction and maxDistance: any enabled, active box whose x and y extent holds
		/// the origin is hit, at its own z; Unity traces the ray up to maxDistance.
		/// </summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			if (!Contains(ray.origin)) return false;
			hitInfo.collider = this;
			hitInfo.point = new Vector3(ray.origin.x, ray.origin.y, transform.position.z);
			return true;
		}
	}

	public class Collider2D : Behaviour
	{
		/// <summary>
		/// Always false; Unity tests the point against the collider's shape.
		/// </summary>
		public bool OverlapPoint(Vector2 point) { return false; }
	}

	public class Physics
	{
		/// <summary>The nearest collider of the scene under the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (GameObject g in Engine.objects)
			{
				Collider c = g.GetComponent<Collider>();
				RaycastHit hit;
				if (c != null && c.Raycast(ray, out hit, maxDistance) && (!found || hit.point.z < hitInfo.point.z))
				{
					hitInfo = hit;
					found = true;
				}
			}
			return found;
		}
	}

	public class Physics2D
	{
		/// <summary>
		/// Always a hit with no collider; Unity returns the first 2D collider on the ray.
		/// </summary>
		public static RaycastHit2D GetRayIntersection(Ray ray) { return new RaycastHit2D(); }
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public float GetFloat(string name) { float f; return floats.TryGetValue(name, out f) ? f : 0f; }
		public void SetFloat(string name, float value) { floats[name] = value; }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public Material material { get; set; } = new Material();
	}

	public class MeshRenderer : Renderer { }
}
