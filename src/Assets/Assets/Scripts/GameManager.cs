using UnityEngine;

public class GameManager : MonoBehaviour {

	public static GameManager main;
	
	/// <summary>
	/// Indexed by loaded level. Only level 0 has an ender; other levels skip EndLevel.
	/// </summary>
	private static LevelEnder[] LevelEnders = new LevelEnder[] { 
		new LevelCaveEnder() 
	};
	
	void Start () { // Tärkein muuttuja jonka käytän eri scriptien välillä missä olemme ja mitä pitäisi suorittaa.
		// Kept across scene loads so main stays valid after LoadLevel.
		DontDestroyOnLoad(this);
		main = this;
	}

	public void LoadLevelAdditive(int index) {
		// The length check skips levels that have no ender.
		if (Application.loadedLevel < LevelEnders.Length) LevelEnders[Application.loadedLevel].EndLevel();
		Application.LoadLevelAdditive(index);
	}

	public void LoadLevel(int index) {
		if (Application.loadedLevel < LevelEnders.Length) LevelEnders[Application.loadedLevel].EndLevel();
		Application.LoadLevel(index);
	}


	// Update is called once per frame
	void Update () {
	
	}
}
