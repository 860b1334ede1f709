// Plain stand-in for the Unity engine, not Unity itself: the components that the game's scripts use.
using System;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform up;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		// A child keeps its world place when parented, and follows its parent after.
		public Transform parent
		{
			get { return up; }
			set { Vector3 at = position; up = value; position = at; }
		}

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		public void Rotate(Vector3 eulers)
		{
			rotation.eulerAngles = rotation.eulerAngles + eulers;
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float toDegrees = 180 / MathF.PI;
			rotation.eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees, MathF.Atan2(d.x, d.z) * toDegrees, 0);
		}
	}

	// Blank placeholder art: a rectangle on the screen, placed by the viewport position of its transform.
	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Color color = Color.white;

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class Camera : Component
	{
		public Color backgroundColor;
	}

	public class Animation : Component
	{
		public void CrossFade(string animation, float fadeLength)
		{
			Engine.Say(gameObject.name + " plays " + animation);
		}
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
	}
}
