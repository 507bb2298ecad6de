/*
 * Keeps its game object alive across scene loads; Update does nothing.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour
{
	private void Start()
	{
		DontDestroyOnLoad(gameObject);
	}

	private void Update()
	{
	}
}
