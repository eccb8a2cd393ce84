// Part of the engine stand-in: Camera. It renders nothing; it keeps its settings and does the projection
// math between world, viewport and screen points for its transform, field of view or orthographic size,
// clip planes and viewport rect on the stand-in's Screen.
using System;
using System.Linq;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		Matrix4x4? customProjection;

		public float depth;
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public int cullingMask = -1;

		// The first enabled camera tagged "MainCamera".
		public static Camera main { get { return allCameras.FirstOrDefault(c => c.gameObject.tag == "MainCamera"); } }

		public static Camera[] allCameras
		{
			get { return FindObjectsOfType<Camera>().Where(c => c.enabled).ToArray(); }
		}

		public Rect pixelRect
		{
			get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
		}
		public float pixelWidth { get { return pixelRect.width; } }
		public float pixelHeight { get { return pixelRect.height; } }

		// Width over height of the viewport.
		public float aspect { get { return pixelHeight == 0f ? 1f : pixelWidth / pixelHeight; } }

		public Matrix4x4 projectionMatrix
		{
			get { return customProjection ?? (orthographic ? Ortho() : Perspective()); }
			set { customProjection = value; }
		}
		public void ResetProjectionMatrix() { customProjection = null; }

		// The view always follows the transform here: there is no custom one to drop.
		public void ResetWorldToCameraMatrix() { }

		Matrix4x4 Perspective() { return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane); }

		Matrix4x4 Ortho()
		{
			float h = orthographicSize, w = h * aspect;
			return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
		}

		// Half the height of the view at a distance in front of the camera.
		float HalfHeight(float distance)
		{
			return orthographic ? orthographicSize : distance * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);
		}

		// Viewport x and y run 0..1 over the view; z is the distance in front of the camera.
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = HalfHeight(local.z);
			return new Vector3((local.x / (h * aspect) + 1f) * 0.5f, (local.y / h + 1f) * 0.5f, local.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float h = HalfHeight(position.z);
			var local = new Vector3((position.x * 2f - 1f) * h * aspect, (position.y * 2f - 1f) * h, position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect p = pixelRect;
			return new Vector3((position.x - p.x) / p.width, (position.y - p.y) / p.height, position.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

		// From the near plane, through the point, away from the camera.
		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 origin = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 direction = orthographic ? transform.forward : origin - transform.position;
			return new Ray(origin, direction.normalized);
		}

		public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }
	}
}
