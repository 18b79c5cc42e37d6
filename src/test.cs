using UnityEngine;

public class test : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void play()
	{
		// Loads scene at build index 1, so the game scene must stay at that position.
		Application.LoadLevel(1);
	}
}
