/*
 * Asset describing a texture divided into sizeX × sizeY tiles, stored row-major, along with the UV
 * size of one cell.
 */
using UnityEngine;


[System.Serializable]
public class TileAtlas : ScriptableObject
{
	public byte sizeX;
	public byte sizeY;
	
	public float uvSizeX;
	public float uvSizeY;
	
	public Texture2D texture;
	public Texture2D[] icons;
	
	public Tile[] tiles;

	public TileAtlas() {
		// Runs while sizeX and sizeY are still 0, so tiles starts empty; Init does not reallocate
		// it.
		tiles = new Tile[sizeX * sizeY];
	}

	public void Init(string name, Texture2D texture, byte sizeX, byte sizeY) {
		this.name = name;
		this.texture = texture;
		
		this.sizeX = sizeX;
		this.sizeY = sizeY;
		
		// Example: 8 columns give a cell width of 0.125 in UV space.
		uvSizeX = 1.0f / sizeX;
		uvSizeY = 1.0f / sizeY;
	}

	public Tile GetTile(int x, int y) {
		return tiles[x + y * sizeX];
	}

	public Tile GetTile(int index) {
		return tiles[index];
	}

}
