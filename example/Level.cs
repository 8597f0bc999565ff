// Plays Unity's part for the game's level on the engine stand-in: makes the level's objects with their
// scripts and fields as the scene would, then runs a frame for each line of keys read from standard input.
using System;
using System.Linq;
using UnityEngine;

public class Level {

	/// <summary>
	/// Seconds each input line advances the game; eight frames make one second, and 0.125 is exact
	/// in binary, so the time Describe prints gathers no rounding error.
	/// </summary>
	public const float step = 0.125f;

	public GameObject player, player2, mainCamera, fade, exit;

	public Level () {
		Engine.Reset();
		// These fields are static and outlive a Level, so they are set back before any object is
		// made, or state from an earlier Level in the same process would carry over.
		SubFollowScript.lastSub = null;
		SubFollowScript2.lastSub = null;
		ScaleCustom.isworking = false;

		new GameObject("InputManager").AddComponent<InputManager>();
		new GameObject("GameManager").AddComponent<GameManager>();

		player = new GameObject("Tom");
		player.tag = "Player";
		player2 = new GameObject("Tom 2");
		player2.tag = "Player2";
		player2.transform.position = new Vector3(-2, 0, 0);

		mainCamera = new GameObject("Main Camera");
		mainCamera.tag = "MainCamera";
		// The stub camera looks along +z, so standing at z = -10 it faces the players at z = 0.
		mainCamera.transform.position = new Vector3(0, 0, -10);
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<CameraMatrixBlender>();
		mainCamera.AddComponent<PerspectiveSwitcher>().orthographicSize = 5;
		SmoothFollow2DC follow = mainCamera.AddComponent<SmoothFollow2DC>();
		follow.target = player;
		follow.smoothTime = 0.3f;
		// P is the key Main's help text gives for switching perspective.
		mainCamera.AddComponent<TestScript>().key = KeyCode.P;

		player.AddComponent<CharacterController>();
		player.AddComponent<CharacterControl>();
		player.AddComponent<ScaleCustom>().player2 = player2;
		// Two ScalePressed scripts share the player: Z scales by 0.5 and X by 2, and each is also
		// given player2.
		AddScaler(0.5f, KeyCode.Z);
		AddScaler(2, KeyCode.X);
		MultiplyPressed multiply = player.AddComponent<MultiplyPressed>();
		multiply.key = KeyCode.M;
		multiply.prefab = Minion("Minion", typeof(SubFollowScript));
		multiply.prefab2 = Minion("Minion 2", typeof(SubFollowScript2));
		multiply.player2 = player2;
		DivideHeld divide = player.AddComponent<DivideHeld>();
		// DivideHeld and DivideRel both listen to Space, so one key drives both scripts.
		divide.key = KeyCode.Space;
		divide.player1 = player;
		divide.player2 = player2;
		DivideRel rejoin = player.AddComponent<DivideRel>();
		rejoin.key = KeyCode.Space;
		rejoin.player1 = player;
		rejoin.player2 = player2;
		player.AddComponent<TimeReverse>();
		// The chord LeftShift R is what the help text calls reversing time.
		player.AddComponent<Revert>().chordKeys = new KeyCode[] { KeyCode.LeftShift, KeyCode.R };
		player.AddComponent<Rigidbody>();
		player.AddComponent<Animator>();

		player2.AddComponent<CharacterController>();
		player2.AddComponent<Player2Movement>().player = player;
		player2.AddComponent<Animator>();

		fade = new GameObject("Fade");
		fade.AddComponent<SpriteRenderer>();
		fade.AddComponent<DipToBlack>().startFromBlack = true;

		exit = new GameObject("Exit");
		exit.AddComponent<SpriteRenderer>();
		exit.AddComponent<EscapeInput>().key = KeyCode.E;
	}

	void AddScaler (float multiplier, KeyCode key) {
		ScalePressed scaler = player.AddComponent<ScalePressed>();
		scaler.key = key;
		scaler.scaleMultiplier = multiplier;
		scaler.player2 = player2;
	}

	/// <summary>
	/// Builds a minion template: the object goes through Engine.Prefab, is tagged "minion" (the tag
	/// Describe counts) and gets a CharacterController and the given follower script, added by
	/// Type.
	/// </summary>
	GameObject Minion (string name, Type follower) {
		GameObject minion = Engine.Prefab(new GameObject(name));
		minion.tag = "minion";
		minion.AddComponent<CharacterController>();
		minion.AddComponent(follower);
		return minion;
	}

	/// <summary>
	/// Once the player is destroyed it compares equal to null, and the line reports an empty level.
	/// projectionMatrix[15] is element (3,3): Ortho sets it to 1 and Perspective leaves it 0, so
	/// any value in between is read as blending.
	/// </summary>
	public string Describe () {
		if (player == null) return "t " + Time.time.ToString("F3") + ": level " + Application.loadedLevel + " is empty";
		Camera camera = mainCamera.GetComponent<Camera>();
		float projection = camera.projectionMatrix[15];
		return "t " + Time.time.ToString("F3")
			+ " | player " + player.transform.position + " scale " + player.transform.localScale
			+ " | player 2 " + player2.transform.position + " scale " + player2.transform.localScale
			+ " | minions " + GameObject.FindGameObjectsWithTag("minion").Length
			+ " | camera " + mainCamera.transform.position + " size " + camera.orthographicSize.ToString("F2") + " "
			+ (projection == 1 ? "orthographic" : projection == 0 ? "perspective" : "blending")
			+ " | fade alpha " + fade.GetComponent<SpriteRenderer>().color.a.ToString("F2")
			+ " | exit " + (exit.GetComponent<SpriteRenderer>().enabled ? "shown" : "hidden");
	}

	/// <summary>
	/// Each line is split on spaces and each name is parsed, ignoring case, into a KeyCode. An
	/// unknown name makes Enum.Parse throw, which ends the program. An empty line still advances
	/// one frame with no keys held. End of input ends the loop.
	/// </summary>
	static void Main () {
		Console.WriteLine("One line a frame of " + step + " s: the names of the keys held, e.g. 'RightArrow Space'.");
		Console.WriteLine("LeftArrow/RightArrow or A/D walk, Z shrinks, X enlarges, M multiplies, Space (held) divides,");
		Console.WriteLine("LeftShift R (held) reverses time, P switches perspective, E exits the level.");
		Level level = new Level();
		string line;
		while ((line = Console.ReadLine()) != null) {
			KeyCode[] keys = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(k => Enum.Parse<KeyCode>(k, true)).ToArray();
			Engine.Frame(step, keys);
			Console.WriteLine(level.Describe());
		}
	}
}
