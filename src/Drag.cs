using UnityEngine;

/// <summary>
/// Drags the ice tray. SceneTwo adds it once the last mould is poured; dropped over the freezer
/// (within 1 unit of it), the tray goes in and can't be dragged out again.
/// </summary>
public class Drag : Drag2
{
	void OnMouseUp()
	{
		if (Vector3.Distance(transform.position, GameObject.Find("Freezer").transform.position) <= 1f)
		{
			FindObjectOfType<SceneTwo>().Freezer_Call();
			Destroy(this);
		}
	}
}
