/// <summary>
/// Serializable pair of integer x and y coordinates.
/// </summary>
[System.Serializable]
public struct Vector2i
{
	public int x;
	public int y;
}
