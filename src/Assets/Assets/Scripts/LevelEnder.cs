using UnityEngine;

/// <summary>
/// Abstract hook that GameManager calls before leaving a scene, picked by scene index.
/// </summary>
public abstract class LevelEnder
{
	public abstract void EndLevel();
}
