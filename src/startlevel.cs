using UnityEngine;

public class startlevel : MonoBehaviour {
public GameObject[] envornment;

	private const int EnvironmentCount = 20;

	// Use this for initialization
	void Start () {
	
		int selected = mainmenu.levelSelected;
		// Values outside 1..20 leave every environment in its scene default state; the array must
		// hold at least 20 entries.
		if(selected >= 1 && selected <= EnvironmentCount){
			for(int i = 0; i < EnvironmentCount; i++){
				// Menu levels are 1-based, so level 1 enables element 0 and disables the rest.
				envornment[i].SetActive(i == selected - 1);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
