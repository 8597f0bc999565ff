using UnityEngine;

[System.Serializable]
public class Tile
{
	public byte index;					//the index of the tile (used to lookup stuff in the tile atlas)
	public Sprite sprite;				//the tiles sprite
	/// <summary>
	/// index is a byte, so it covers at most 256 tiles.
	/// </summary>
	public Tile(Sprite sprite, byte index) {
		this.sprite = sprite;
		this.index = index;
	}
}
