using UnityEngine;
using Xunit;

public class InputTests {

	class Once : InputChordOnce { public int count; public override void HandleEvent () { count++; } }
	class Combo : InputCombo { public int count; public override void HandleEvent () { count++; } }
	class ChordCombo : InputChordCombo {
		public int count;
		public override void SetChords () { ChordComboKeys = new KeyCode[][] { new[] { KeyCode.E, KeyCode.F }, new[] { KeyCode.G } }; }
		public override void HandleEvent () { count++; }
	}

	[Fact]
	public void PressedHeldReleasedAndChordDispatchOnTheirFrames () {
		Level level = new Level();
		Player2Movement follower = level.player2.GetComponent<Player2Movement>();
		Play.Frames(1);
		Play.Frames(3, KeyCode.M);
		Assert.Equal(2, Play.Minions());

		Play.Frames(1, KeyCode.Space);
		follower.splitting = false;
		Play.Frames(1, KeyCode.Space);
		Assert.True(follower.splitting);
		Play.Frames(1);
		Assert.False(follower.splitting);

		Rigidbody body = level.player.GetComponent<Rigidbody>();
		Play.Frames(1, KeyCode.R);
		Assert.False(body.isKinematic);
		Play.Frames(1, KeyCode.LeftShift, KeyCode.R);
		Assert.True(body.isKinematic);

		MultiplyPressed multiply = level.player.GetComponent<MultiplyPressed>();
		multiply.enabled = false;
		Play.Frames(1);
		Play.Frames(1, KeyCode.M);
		Assert.Equal(2, Play.Minions());
		multiply.enabled = true;
		Play.Frames(1);
		Play.Frames(1, KeyCode.M);
		Assert.Equal(4, Play.Minions());
	}

	[Fact]
	public void ChordOnceComboAndChordComboFireOnlyWhenTheirKeysComeInOrder () {
		Engine.Reset();
		new GameObject("InputManager").AddComponent<InputManager>();
		GameObject script = new GameObject("Level script");
		Once once = script.AddComponent<Once>();
		once.chordKeys = new[] { KeyCode.A, KeyCode.B };
		Combo combo = script.AddComponent<Combo>();
		combo.ComboKeys = new[] { KeyCode.C, KeyCode.D };
		ChordCombo chordCombo = script.AddComponent<ChordCombo>();
		Play.Frames(1);

		Play.Frames(3, KeyCode.A, KeyCode.B);
		Play.Frames(1, KeyCode.A);
		Play.Frames(1, KeyCode.A, KeyCode.B);
		Assert.Equal(2, once.count);

		Play.Frames(1, KeyCode.D);
		Play.Frames(1, KeyCode.C);
		Play.Frames(3);
		Play.Frames(1, KeyCode.D);
		Assert.Equal(1, combo.count);
		Play.Frames(1, KeyCode.C);
		Play.Frames(12);
		Play.Frames(1, KeyCode.D);
		Assert.Equal(1, combo.count);

		Play.Frames(1, KeyCode.G);
		Play.Frames(1, KeyCode.E, KeyCode.F);
		Play.Frames(1);
		Assert.Equal(0, chordCombo.count);
		Play.Frames(1, KeyCode.G);
		Assert.Equal(1, chordCombo.count);
	}
}
