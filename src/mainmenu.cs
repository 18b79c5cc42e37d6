using UnityEngine;

public class mainmenu : MonoBehaviour {

	// The level that the menu picked, 1..20; startlevel reads it.
	public static int levelSelected;
}
