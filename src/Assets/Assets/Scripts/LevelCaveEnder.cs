using UnityEngine;

/// <summary>
/// Level ender for scene 0, whose EndLevel does nothing.
/// </summary>
public class LevelCaveEnder : LevelEnder
{
	public override void EndLevel() {
	}
}
