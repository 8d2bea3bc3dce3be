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
