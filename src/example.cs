/*
 * Every two seconds, sets the attached ProgressBarBehaviour to a random value from 0 to 100 and
 * prints it.
 */
using UnityEngine;
using System.Collections;
using ProgressBar;

public class example : MonoBehaviour
{
	ProgressBarBehaviour	BarBehaviour;
	float					UpdateDelay = 2f;
		
	IEnumerator Start()
	{
		BarBehaviour = GetComponent<ProgressBarBehaviour>();
		while (true)
		{
			yield return new WaitForSeconds(UpdateDelay);
			BarBehaviour.Value = Random.value * 100;
			print("new value: " + BarBehaviour.Value);
		}
	}
}
