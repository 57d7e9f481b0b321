// Stand-in for the Unity engine: Transform, with a real parent/child hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform _parent;
		internal List<Transform> children = new List<Transform>();

		internal Transform()
		{
		}

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 position
		{
			get
			{
				if ((object)_parent == null) return localPosition;
				return _parent.TransformPoint(localPosition);
			}
			set
			{
				if ((object)_parent == null) localPosition = value;
				else localPosition = _parent.InverseTransformPoint(value);
			}
		}

		public Quaternion rotation
		{
			get
			{
				if ((object)_parent == null) return localRotation;
				return _parent.rotation * localRotation;
			}
			set
			{
				if ((object)_parent == null) localRotation = value;
				else localRotation = Quaternion.Inverse(_parent.rotation) * value;
			}
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		// Scales multiplied down the hierarchy (rotation of parents ignored).
		public Vector3 lossyScale
		{
			get
			{
				if ((object)_parent == null) return localScale;
				return Vector3.Scale(_parent.lossyScale, localScale);
			}
		}

		// Setting keeps the world position, rotation and scale, as Unity 4 does.
		public Transform parent
		{
			get { return _parent; }
			set { SetParent(value, true); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public int childCount { get { return children.Count; } }

		// Direct children only.
		public Transform FindChild(string name)
		{
			foreach (Transform t in children)
			{
				// A name containing '/' is compared whole; Unity reads it as a path to a deeper
				// child.
				if (t.name == name) return t;
			}
			return null;
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
			if ((object)_parent == null) return p;
			return _parent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = (object)_parent == null ? point : _parent.InverseTransformPoint(point);
			p = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(Div(p.x, localScale.x), Div(p.y, localScale.y), Div(p.z, localScale.z));
		}

		public void Rotate(Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler(eulerAngles);
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, Vector3.up);
		}

		// Over a copy of the children, so the loop may change them.
		public IEnumerator GetEnumerator()
		{
			return new List<Transform>(children).GetEnumerator();
		}

		internal void SetParent(Transform newParent, bool keepWorld)
		{
			if ((object)newParent == (object)_parent) return;
			for (Transform t = newParent; (object)t != null; t = t._parent)
			{
				if ((object)t == (object)this) return;
			}
			Vector3 pos = position;
			Quaternion rot = rotation;
			Vector3 scale = lossyScale;
			if ((object)_parent != null) _parent.children.Remove(this);
			_parent = newParent;
			if ((object)newParent != null)
			{
				newParent.children.Add(this);
				if (newParent.gameObject.isTemplate && !gameObject.isTemplate) Engine.MakePrefab(gameObject);
			}
			if (keepWorld)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = (object)newParent == null ? Vector3.one : newParent.lossyScale;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
		}

		static float Div(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}
	}
}
