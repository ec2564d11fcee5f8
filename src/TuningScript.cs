/*
 * Shows one variant per tuning part: each frame, every part array has only the GameObject at its
 * chosen index active and the rest hidden. Start hides everything, then Update reapplies the four
 * i_ indices, so setting one of those public fields takes effect on the next frame.
 */
using UnityEngine;

public class TuningScript : MonoBehaviour {
	public GameObject[] kanat;
	public GameObject[] onTampon;
	public GameObject[] arkaTampon;
	public GameObject[] yanPanel;
	public int i_kanat;
	public int i_onTampon;
	public int i_arkaTampon;
	public int i_yanPanel;
	// Use this for initialization
	void Start () {
		deactiveAll ();
	}
	
	// Update is called once per frame
	void Update () {
		kanatTune (i_kanat);
		ontamponTune (i_onTampon);
		yanpanelTune (i_yanPanel);
		arkatamponTune (i_arkaTampon);
			}
	void ontamponTune(int x){
				for(int a = 0; a < onTampon.Length; a++){
					// An index outside the array's range, such as -1 or the array length, leaves
					// every object of this part hidden.
					if(x == a){
						onTampon[a].SetActive(true);	
					}
					else{
						onTampon[a].SetActive(false);	
					}
				}
		}
	void arkatamponTune(int x){
		for(int a = 0; a < arkaTampon.Length; a++){
			if(x == a){
				arkaTampon[a].SetActive(true);	
			}
			else{
				arkaTampon[a].SetActive(false);	
			}
		}
	}
	void yanpanelTune(int x){
		for(int a = 0; a < yanPanel.Length; a++){
			if(x == a){
				yanPanel[a].SetActive(true);	
			}
			else{
				yanPanel[a].SetActive(false);	
			}
		}
		}
	 void kanatTune(int x){
		for(int a = 0; a < kanat.Length; a++){
			if(x == a){
				kanat[a].SetActive(true);	
			}
			else{
				kanat[a].SetActive(false);	
			}
		}
	}
	/// <summary>
	/// Update reapplies the chosen indices on the first frame, so this only matters until then.
	/// </summary>
	void deactiveAll(){
		for(int a = 0; a < kanat.Length; a++){
			kanat[a].SetActive(false);	
			}
		for(int b = 0; b < onTampon.Length; b++){
			onTampon[b].SetActive(false);	
			}
		for(int c = 0; c < arkaTampon.Length; c++){
			arkaTampon[c].SetActive(false);	
			}
		for(int d = 0; d < yanPanel.Length; d++){
			yanPanel[d].SetActive(false);	
			}
		}
}
