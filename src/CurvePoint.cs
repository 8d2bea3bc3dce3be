using UnityEngine;

public class CurveParent : MonoBehaviour
{
	public Color color = Color.red;
	public void OnDrawGizmos()
	{
		CurvePoint.DrawCurve(this.transform, color);
	}
}

public class CurvePointTangent : MonoBehaviour
{
	public void OnDrawGizmosSelected()
	{

		// A tangent without a parent draws nothing. Otherwise the parent point's selected gizmos
		// are drawn while only the tangent is selected.
		if(this.transform.parent != null)
		{
			CurvePoint parent = this.transform.parent.GetComponent<CurvePoint>();
			parent.OnDrawGizmosSelected();
		}
	}
}

public class CurvePoint : MonoBehaviour
{
	private const int SpanSegments = 10;

	/// <summary>
	/// Draws the curve through the parent's CurvePoint children in child order. Each span is a
	/// cubic Bezier that leaves a point toward its tangent and reaches the next point from the
	/// mirror side of that point's tangent, so the curve passes smoothly through every point.
	/// </summary>
	public static void DrawCurve(Transform parent, Color color)
	{
		Gizmos.color = color;
		CurvePoint previous = null;
		foreach (Transform child in parent)
		{
			CurvePoint point = child.GetComponent<CurvePoint>();
			if (point == null)
				continue;
			if (previous != null)
				DrawSpan(previous, point);
			previous = point;
		}
	}

	private static void DrawSpan(CurvePoint from, CurvePoint to)
	{
		Vector3 p0 = from.transform.position;
		Vector3 p1 = from.Tangent();
		Vector3 p3 = to.transform.position;
		Vector3 p2 = p3 * 2f - to.Tangent();
		Vector3 last = p0;
		for (int i = 1; i <= SpanSegments; i++)
		{
			float t = i / (float)SpanSegments;
			float u = 1f - t;
			Vector3 next = p0 * (u * u * u) + p1 * (3f * u * u * t) + p2 * (3f * u * t * t) + p3 * (t * t * t);
			Gizmos.DrawLine(last, next);
			last = next;
		}
	}

	/// <summary>
	/// The position of the first CurvePointTangent child; a point without one is its own tangent.
	/// </summary>
	private Vector3 Tangent()
	{
		foreach (Transform child in this.transform)
		{
			if (child.GetComponent<CurvePointTangent>() != null)
				return child.position;
		}
		return this.transform.position;
	}

	/// <summary>
	/// Draws the tangent handle through the point, from its mirror side to the tangent.
	/// </summary>
	public void OnDrawGizmosSelected()
	{
		Vector3 tangent = Tangent();
		Gizmos.DrawLine(this.transform.position * 2f - tangent, tangent);
	}
}
