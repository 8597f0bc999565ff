/*
 * Serializable grid of short tile indices, stored row-major, with its size and map location.
 */
using UnityEngine;


[System.Serializable]
public class MapData
{
	public Vector2i size;
	public short[] indexData;

	public Vector2i location;	


	/// <summary>
	/// Uses the passed array directly. Indexing assumes it holds size.x × size.y entries.
	/// </summary>
	public MapData(Vector2i size, Vector2i location, short[] data) {
		this.size = size;
		this.location = location;
		indexData = data;
	}

	public MapData(Vector2i size, Vector2i location) {
		this.size = size;
		this.location = location;

		indexData = new short[size.x * size.y];
	}

	public short GetIndex(int x, int y) {
		// Example: with size.x 4, (1, 2) reads entry 9.
		return indexData[x + y * size.x];
	}

	public void SetIndex(int x, int y, short index) {
		indexData[x + y * size.x] = index;
	}
}
