/*
 * Steps through carlist, hiding every car and then showing the chosen one, and wraps around at
 * both ends. The index is static, so it outlasts this component.
 */
using UnityEngine;

public class CarSelectionButtons : MonoBehaviour {

	public static int selection = 0;
	public GameObject[] carlist;
	
	void Start()
	{
	carlist[selection].SetActive(true);
	}
	
	
	void DeactiveAll()
	{
	for(int i=0;i<carlist.Length;i++)
	carlist[i].SetActive(false);
	}
	
	public void RightButtonCarSelect()
	{
	DeactiveAll();
		selection++;
		// Past the last car it wraps to the first. With 4 cars, 3 becomes 4 and then 0.
		if(selection >= carlist.Length)
		{
		selection=0;
		}
	Debug.Log(selection);
	carlist[selection].SetActive(true);
	}
	
	public void LeftButtonCarSelect()
	{
	DeactiveAll();
		selection--;
		// Before the first car it wraps to the last.
		if(selection < 0)
		{
		selection=carlist.Length-1;
		}
	Debug.Log(selection);
	carlist[selection].SetActive(true);
	}
}
