using UnityEngine;

/// <summary>
/// Moves its object with the pointer. SceneSeven's topping prefabs carry it, so a placed topping
/// can be moved until NextButton strips it.
/// </summary>
public class Drag2 : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 curScreenPoint;

	void OnMouseDown()
	{
		// The offset keeps the point of the object under the finger where it was touched.
		screenPoint = Camera.main.WorldToScreenPoint(transform.position);
		offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}

	void OnMouseDrag()
	{
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
	}
}
