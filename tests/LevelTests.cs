using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelTests {

	Level level = new Level();

	Vector3 Position (GameObject go) { return go.transform.position; }

	[Fact]
	public void ArrowKeysWalkThePlayerAtItsSpeedAndTurningFlipsIt () {
		Play.Frames(1);
		Play.Frames(4, KeyCode.RightArrow);
		Assert.Equal(3, Position(level.player).x, 3);
		Assert.Equal(0, Position(level.player).y);
		Assert.Equal(-1, level.player.transform.localScale.x);
		Play.Frames(2, KeyCode.LeftArrow);
		Assert.Equal(1.5, Position(level.player).x, 3);
		Assert.Equal(1, level.player.transform.localScale.x);
	}

	[Fact]
	public void PlayerTwoSettlesBesideThePlayerAndDividesTheWayItFaces () {
		Play.Frames(16);
		Assert.InRange(Position(level.player).x - Position(level.player2).x, 0, 0.3f);
		Play.Frames(1, KeyCode.RightArrow);
		Play.Frames(8, KeyCode.Space);
		Assert.True(Position(level.player2).x > Position(level.player).x + 4);
		Play.Frames(24);
		Assert.InRange(Position(level.player2).x - Position(level.player).x, 0, 0.3f);
	}

	[Fact]
	public void EachMultiplySpawnsAMinionAtEachPlayerThatFollowsTheOneBefore () {
		Play.Frames(1);
		Play.Frames(1, KeyCode.M);
		Play.Frames(1);
		Play.Frames(1, KeyCode.M);
		Play.Frames(1);
		GameObject[] minions = GameObject.FindGameObjectsWithTag("minion");
		Assert.Equal(4, minions.Length);
		Assert.Equal(new[] { level.player, level.player2, minions[0], minions[1] }, new[] {
			Leader(minions[0].GetComponent<SubFollowScript>()), Leader(minions[1].GetComponent<SubFollowScript2>()),
			Leader(minions[2].GetComponent<SubFollowScript>()), Leader(minions[3].GetComponent<SubFollowScript2>()) });
		Play.Frames(8, KeyCode.RightArrow);
		Assert.True(Position(minions[0]).x > 1 && Position(minions[2]).x > 1);
	}

	static GameObject Leader (MonoBehaviour minion) {
		return (GameObject)minion.GetType().GetField("parent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(minion);
	}

	[Fact]
	public void ScalingIsSmoothStaysWithinItsLimitsAndResizesTheCamera () {
		Camera camera = level.mainCamera.GetComponent<Camera>();
		level.player2.GetComponent<CharacterController>().radius = 2;
		Play.Frames(1);
		Play.Frames(1, KeyCode.Z);
		Play.Frames(1);
		Assert.True(level.player2.transform.position.y < level.player.transform.position.y);
		Play.Frames(1, KeyCode.X);
		Assert.InRange(level.player.transform.localScale.y, 0.51f, 0.99f);
		Assert.Equal(2.5f, camera.orthographicSize);
		Play.Frames(4);
		Assert.Equal(0.5f, level.player.transform.localScale.y);
		Assert.Equal(0.5f, level.player2.transform.localScale.y);
		Play.Frames(1, KeyCode.Z);
		Play.Frames(5);
		Assert.Equal(0.5f, level.player.transform.localScale.y);
		for (int i = 0; i < 3; i++) {
			Play.Frames(1, KeyCode.X);
			Play.Frames(5);
		}
		Assert.Equal(2, level.player.transform.localScale.y);
		Assert.Equal(2, level.player2.transform.localScale.y);
		Assert.Equal(10, camera.orthographicSize);
	}

	[Fact]
	public void ThePerspectiveKeyBlendsTheProjectionAndBack () {
		Camera camera = level.mainCamera.GetComponent<Camera>();
		Play.Frames(1);
		Assert.Equal(1, camera.projectionMatrix[15]);
		Play.Frames(1, KeyCode.P);
		Play.Frames(2);
		Assert.InRange(camera.projectionMatrix[15], 0.1f, 0.9f);
		Play.Frames(4);
		Assert.Equal(0, camera.projectionMatrix[15]);
		Assert.Equal(-1, camera.projectionMatrix[11]);
		Play.Frames(1, KeyCode.P);
		Play.Frames(6);
		Assert.Equal(1, camera.projectionMatrix[15]);
	}

	[Fact]
	public void HoldingTheChordTakesThePlayerBackAlongItsPath () {
		Play.Frames(1);
		Play.Frames(4, KeyCode.RightArrow);
		Play.Frames(1);
		float x = Position(level.player).x;
		bool between = false;
		for (int i = 0; i < 16; i++) {
			Play.Frames(1, KeyCode.LeftShift, KeyCode.R);
			Assert.True(Position(level.player).x <= x);
			x = Position(level.player).x;
			between |= x > 0 && x < 3;
		}
		Assert.True(between);
		Assert.Equal(0, x);
	}

	[Fact]
	public void TheLevelFadesInAndTheExitKeyWalksOffFadesOutAndLoadsLevelOne () {
		Color Overlay () { return level.fade.GetComponent<SpriteRenderer>().color; }
		Play.Frames(1);
		Assert.Equal(0.875f, Overlay().a);
		Play.Frames(8);
		Assert.Equal(0, Overlay().a);
		Play.Frames(1, KeyCode.E);
		Assert.False(level.exit.GetComponent<SpriteRenderer>().enabled);
		Play.Frames(16);
		Assert.Equal(-2, Position(level.player).x, 3);
		Assert.Equal(-2, Position(level.player2).x, 0);
		Play.Frames(8);
		Assert.Equal(1, Overlay().a);
		Assert.Contains("Level 1 loaded", Play.Output(() => Play.Frames(2)));
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(level.player == null && level.fade == null);
		Assert.True(GameManager.main != null);
		GameManager.main.LoadLevel(2);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void TheCameraFollowsThePlayerSmoothly () {
		Play.Frames(1);
		Play.Frames(8, KeyCode.RightArrow);
		float x = Position(level.mainCamera).x;
		Assert.InRange(x, 0.5f, Position(level.player).x - 1);
		Play.Frames(24);
		Assert.Equal(Position(level.player).x, Position(level.mainCamera).x, 1);
		Assert.Equal(-10, Position(level.mainCamera).z);
	}
}
