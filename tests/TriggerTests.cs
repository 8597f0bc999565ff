using UnityEngine;
using Xunit;

public class TriggerTests {

	static T Body<T> (string tag) where T : Component {
		GameObject go = new GameObject(tag);
		go.tag = tag;
		return go.AddComponent<T>();
	}

	[Fact]
	public void LeversOpenTheGateOnceBothAreOccupiedByThePlayers () {
		Engine.Reset();
		GameObject lever1 = new GameObject("Lever 1"), lever2 = new GameObject("Lever 2"), gate = new GameObject("Gate");
		LeverTriggers levers = new GameObject("Levers").AddComponent<LeverTriggers>();
		levers.LeverTrigger1 = lever1;
		levers.LeverTrigger2 = lever2;
		levers.gate = gate;
		lever1.AddComponent<LeverTrigger1>().mainTrigger = levers;
		lever2.AddComponent<LeverTrigger2>().mainTrigger = levers;
		Collider player = Body<Collider>("Player"), player2 = Body<Collider>("Player2"), minion = Body<Collider>("minion");

		lever1.SendMessage("OnTriggerStay", minion);
		lever2.SendMessage("OnTriggerStay", player);
		Play.Frames(1);
		lever1.SendMessage("OnTriggerStay", player2);
		lever2.SendMessage("OnTriggerExit", player);
		Play.Frames(1);
		Assert.True(gate != null);
		lever2.SendMessage("OnTriggerStay", player);
		Play.Frames(1);
		Assert.True(gate == null && lever1 == null && lever2 == null && levers == null);
	}

	[Fact]
	public void TheBoothTalksWhileThePlayerIsInsideAndOpensForTwentyMinions () {
		Level level = new Level();
		GameObject gate = new GameObject("Gate"), booth = new GameObject("Booth");
		SpeechBubbleScriptBoxTrigger bubble = booth.AddComponent<SpeechBubbleScriptBoxTrigger>();
		bubble.parent = booth;
		bubble.loop = true;
		bubble.message = new[] { "Welcome" };
		bubble.appearTimer = new[] { 0.25f };
		bubble.visibleTimer = new[] { 1f };
		booth.AddComponent<BoothValuetization>().gate = gate;
		Collider player = level.player.GetComponent<Collider>(), minion = Body<Collider>("minion");

		Assert.DoesNotContain("GUI.Box", Play.Output(() => Play.Frames(4)));
		booth.SendMessage("OnTriggerEnter", player);
		Assert.Contains("Welcome", Play.Output(() => Play.Frames(4)));
		booth.SendMessage("OnTriggerExit", player);
		Assert.DoesNotContain("GUI.Box", Play.Output(() => Play.Frames(8)));

		for (int i = 0; i < 19; i++) booth.SendMessage("OnTriggerEnter", minion);
		booth.SendMessage("OnTriggerExit", minion);
		booth.SendMessage("OnTriggerEnter", minion);
		Play.Frames(1);
		Assert.True(gate != null);
		booth.SendMessage("OnTriggerEnter", minion);
		Play.Frames(1);
		Assert.True(gate == null);
	}

	[Fact]
	public void TheConeKeyBreaksConesAndTheDropperDropsThemForThePlayerOnly () {
		Engine.Reset();
		ConeBreaker.cones.Clear();
		ConeHelper.helpers.Clear();
		new GameObject("InputManager").AddComponent<InputManager>();
		new GameObject("Cone input").AddComponent<ConeInput>().key = KeyCode.C;
		GameObject helper = new GameObject("Helper"), cone = new GameObject("Cone"), child = new GameObject("Child cone");
		helper.AddComponent<ConeHelper>();
		cone.AddComponent<Rigidbody2D>().isKinematic = true;
		cone.AddComponent<ConeBreaker>().childCones = new[] { child };
		child.transform.parent = cone.transform;
		child.AddComponent<Collider2D>().enabled = false;
		child.AddComponent<Rigidbody2D>().isKinematic = true;
		GameObject dropper = new GameObject("Dropper");
		dropper.AddComponent<ConeDropper>();
		Play.Frames(1);

		dropper.SendMessage("OnTriggerEnter2D", Body<Collider2D>("minion"));
		Play.Frames(1);
		Assert.True(cone.rigidbody2D.isKinematic && dropper != null);
		dropper.SendMessage("OnTriggerEnter2D", Body<Collider2D>("Player"));
		Play.Frames(1);
		Assert.True(!cone.rigidbody2D.isKinematic && dropper == null);

		Play.Frames(1, KeyCode.C);
		Assert.True(helper == null);
		Assert.True(child.transform.parent == null && child.collider2D.enabled && !child.rigidbody2D.isKinematic);
		Assert.True(cone == null && child != null);

		GameObject cone2 = new GameObject("Cone 2");
		cone2.AddComponent<Rigidbody2D>().isKinematic = true;
		cone2.AddComponent<ConeBreaker>();
		dropper = new GameObject("Dropper 2");
		dropper.AddComponent<ConeDropper>();
		Play.Frames(1);
		dropper.SendMessage("OnTriggerEnter2D", Body<Collider2D>("Player"));
		Assert.False(cone2.rigidbody2D.isKinematic);
	}

	[Fact]
	public void ShrinkAndEnlargeBoxesDisableTheirScalerWhileThePlayerIsInside () {
		Level level = new Level();
		Camera camera = level.mainCamera.GetComponent<Camera>();
		GameObject shrinkBox = new GameObject("Shrink box"), enlargeBox = new GameObject("Enlarge box");
		shrinkBox.AddComponent<ToggleShrinkViaBox>();
		enlargeBox.AddComponent<ToggleEnlargeViaBox>();
		Collider player = level.player.GetComponent<Collider>();
		Play.Frames(1);

		void Check (GameObject box, KeyCode key, float inside, float outside) {
			box.SendMessage("OnTriggerEnter", player);
			Play.Frames(1, key);
			Assert.Equal(inside, camera.orthographicSize);
			box.SendMessage("OnTriggerExit", player);
			Play.Frames(1);
			Play.Frames(1, key);
			Assert.Equal(outside, camera.orthographicSize);
			Play.Frames(5);
		}
		Check(shrinkBox, KeyCode.Z, 5, 2.5f);
		Check(enlargeBox, KeyCode.X, 2.5f, 5);
	}

	[Fact]
	public void SpeechBubblesShowEachMessageAtTheirParentInTurn () {
		Engine.Reset();
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>().projectionMatrix = Matrix4x4.Ortho(-4, 4, -3, 3, 0.3f, 1000);
		GameObject npc = new GameObject("Npc");
		npc.transform.position = new Vector3(0.75f, -1.7f, 0);
		SpeechBubbleScript Bubble (bool loop) {
			SpeechBubbleScript bubble = npc.AddComponent<SpeechBubbleScript>();
			bubble.parent = npc;
			bubble.loop = loop;
			bubble.message = new[] { "one", "two" };
			bubble.appearTimer = new[] { 0.25f, 0.5f };
			bubble.visibleTimer = new[] { 0.5f, 0.25f };
			return bubble;
		}
		Bubble(true);
		string shown = "", last = null;
		for (int i = 0; i < 40; i++) {
			string frame = Play.Output(() => Play.Frames(1)).Replace("GUI.Box at (400, 300): ", "").Trim();
			if (frame != last) shown += frame + ",";
			last = frame;
		}
		Assert.StartsWith(",one,,two,,one,,two,", shown);

		npc = new GameObject("Npc 2");
		SpeechBubbleScript once = Bubble(false);
		Play.Frames(8);
		Assert.True(once != null);
		Play.Frames(1);
		Assert.True(once == null);
	}

	[Fact]
	public void LevelScriptsLoadLevelsAndTogglePerspective () {
		Level level = new Level();
		new GameObject("Next level").AddComponent<NextLevel>().key = KeyCode.N;
		new GameObject("Next level 2").AddComponent<NextLevel2>().key = KeyCode.L;
		Play.Frames(1);
		Play.Frames(1, KeyCode.N);
		Play.Frames(8);
		Assert.Equal(0, level.mainCamera.GetComponent<Camera>().projectionMatrix[15]);

		GameManager.main.LoadLevelAdditive(2);
		Play.Frames(1);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(level.player != null);

		Play.Frames(1, KeyCode.L);
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(level.player == null);
	}

	[Fact]
	public void ALightReversesToWhereItStartedRecording () {
		Engine.Reset();
		GameObject light = new GameObject("Light");
		light.transform.position = new Vector3(1, 2, 0);
		Rigidbody body = light.AddComponent<Rigidbody>();
		TimeReverseLight reverse = light.AddComponent<TimeReverseLight>();
		Play.Frames(1);
		light.transform.position = new Vector3(5, 2, 0);
		light.transform.Rotate(Vector3.forward, 90);
		Play.Frames(8);

		reverse.StartReversing();
		Play.Frames(4);
		Assert.InRange(light.transform.position.x, 1.1f, 4.9f);
		Assert.True(body.isKinematic);
		Play.Frames(5);
		Assert.Equal(1, light.transform.position.x, 1);
		Assert.Equal(1, light.transform.rotation.w, 1);
		Assert.False(body.isKinematic);
	}
}
