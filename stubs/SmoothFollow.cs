/* Small replacement for the SmoothFollow camera script: keeps its camera "distance" behind and "height" above
 * its target, at once rather than smoothly. */
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;

	private void LateUpdate()
	{
		transform.position = target.position + new Vector3(0, height, -distance);
	}
}
