/*
 * Asset that stores a map's size, tile size and row-major int tile indices. Init sets version 1
 * and allocates sizeX × sizeY indices, all zero.
 */
using UnityEngine;

[System.Serializable]
public class MapDataFile : ScriptableObject
{
	public int sizeX;
	public int sizeY;

	public float tileSize;

	public int[] tileIndexes;

	public int version;

	public void Init(int SizeX, int SizeY, float TileSize, string Name) {
		version = 1;

		sizeX = SizeX;
		sizeY = SizeY;

		tileSize = TileSize;

		name = Name;

		tileIndexes = new int[sizeX * sizeY];
	}
}
