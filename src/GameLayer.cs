using UnityEngine;

public static class GameLayer {

	/// <summary>
	/// True while the object stands still: its Rigidbody moves slower than 0.1.
	/// </summary>
	public static bool isObjectFixed(GameObject obj)
	{
		return obj.GetComponent<Rigidbody>().velocity.magnitude < 0.1f;
	}

	/// <summary>
	/// Turns the arrow about the vertical axis toward the target by speed × Time.deltaTime of the
	/// angle still left, so that over fixed steps it settles pointing at the target.
	/// </summary>
	public static void Navigate(GameObject arrow, GameObject target, float speed)
	{
		Vector3 yon = target.transform.position - arrow.transform.position;
		float hedefAci = Mathf.Atan2(yon.x, yon.z) * Mathf.Rad2Deg;
		Vector3 aci = arrow.transform.eulerAngles;
		aci.y += Mathf.DeltaAngle(aci.y, hedefAci) * speed * Time.deltaTime;
		arrow.transform.eulerAngles = aci;
	}
}
