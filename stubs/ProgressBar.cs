// Stand-in for the progress-bar asset: the bar holds the value it is set to; nothing is drawn.
using UnityEngine;

namespace ProgressBar
{
	public class ProgressBarBehaviour : MonoBehaviour
	{
		public float Value { get; set; }
	}
}
