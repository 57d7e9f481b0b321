// Stand-in for the Unity engine: camera, screen, renderers and blank render assets.
using System;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
	}

	// A perspective camera; its transform's scale is ignored.
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;

		// The first enabled camera on an active scene object tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.scene)
				{
					if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
					Camera c = go.GetComponent<Camera>();
					if ((object)c != null && c.enabled) return c;
				}
				return null;
			}
		}

		// x, y in 0..1 from the bottom left; z is the distance along the camera's forward.
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float t = HalfHeight();
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3(0.5f + 0.5f * p.x / (p.z * t * aspect), 0.5f + 0.5f * p.y / (p.z * t), p.z);
		}

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x * Screen.width, position.y * Screen.height, position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return ViewportPointToRay(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
		}

		// From the near plane through the viewport point.
		public Ray ViewportPointToRay(Vector3 position)
		{
			float t = HalfHeight();
			float aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((position.x - 0.5f) * 2f * t * aspect, (position.y - 0.5f) * 2f * t, 1f);
			Quaternion r = transform.rotation;
			return new Ray(transform.position + r * (local * nearClipPlane), r * local);
		}

		float HalfHeight()
		{
			return (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		}
	}

	public class FlareLayer : Behaviour
	{
	}

	public static class RenderSettings
	{
		public static Material skybox { get; set; }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		// One material slot: material and sharedMaterial read and write the same one.
		public Material material { get; set; }

		public Material sharedMaterial
		{
			get { return material; }
			set { material = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		public Material()
		{
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}
}
