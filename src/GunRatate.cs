/*
 * Spins the object one degree about its local Y axis each frame.
 */
using UnityEngine;

public class GunRatate : MonoBehaviour
{
	void Start()
	{
	}

	void Update()
	{
		transform.Rotate(0f, 1f, 0f);
	}
}
