// Stand-in for Unity's Transform and RectTransform: only the members this game calls.
// Local position, rotation and scale are kept; world values are worked out through the parents.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public partial class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get => _parent; set => SetParent(value, true); }
		public int childCount => children.Count;
		public Transform GetChild(int i) => children[i];

		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays) => gameObject.ChangeActivity(() =>
		{
			var pos = position; var rot = rotation; var scale = lossyScale;
			SetParentInternal(p);
			if (worldPositionStays)
			{
				position = pos; rotation = rot;
				var ps = p == null ? Vector3.one : p.lossyScale;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
		});
		static float Div(float a, float b) => b == 0 ? a : a / b;
		internal void SetParentInternal(Transform p)
		{
			_parent?.children.Remove(this);
			_parent = p;
			p?.children.Add(this);
		}

		public Vector3 position
		{
			get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
			set => localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => _parent == null ? localRotation : _parent.rotation * localRotation;
			set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
		}
		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);
		public Vector3 right => rotation * Vector3.right;
		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			var s = lossyScale;
			var v = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}
		public void Rotate(Vector3 euler) => localRotation = localRotation * Quaternion.Euler(euler);
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (var part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string path) => Find(path);

		internal RectTransform ToRect()
		{
			if (this is RectTransform r) return r;
			r = new RectTransform { localPosition = localPosition, localRotation = localRotation, localScale = localScale };
			r.go = go; go.components[0] = r;
			r._parent = _parent;
			if (_parent != null) _parent.children[_parent.children.IndexOf(this)] = r;
			foreach (var c in children.ToList()) c.SetParentInternal(r);
			destroyed = true;
			return r;
		}
	}

	public partial class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Vector2 anchorMin, anchorMax, pivot = new Vector2(0.5f, 0.5f);
		/// <summary>
		/// The anchored position here is just the local x and y, whatever the anchors; in Unity it
		/// is measured from the anchor reference point, so the two agree only when that point lies
		/// at the parent's pivot.
		/// </summary>
		public Vector2 anchoredPosition { get => localPosition; set => localPosition = new Vector3(value.x, value.y, localPosition.z); }
		/// <summary>
		/// In this stub the rect's size is sizeDelta alone, with anchors ignored; in Unity, anchors
		/// that are spread apart add that share of the parent's size.
		/// </summary>
		public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);
		/// <summary>The lower-left corner relative to the anchors; setting it moves that corner only.</summary>
		public Vector2 offsetMin
		{
			get => anchoredPosition - Scale(sizeDelta, pivot);
			set
			{
				var shift = value - offsetMin;
				sizeDelta -= shift;
				anchoredPosition += Scale(shift, Vector2.one - pivot);
			}
		}

		/// <summary>The upper-right corner relative to the anchors; setting it moves that corner only.</summary>
		public Vector2 offsetMax
		{
			get => anchoredPosition + Scale(sizeDelta, Vector2.one - pivot);
			set
			{
				var shift = value - offsetMax;
				sizeDelta += shift;
				anchoredPosition += Scale(shift, pivot);
			}
		}

		static Vector2 Scale(Vector2 a, Vector2 b) => new Vector2(a.x * b.x, a.y * b.y);
	}
}
