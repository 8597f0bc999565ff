/*
 * Holds a flat array of tile objects laid out row-major: tile (x, y) sits at x + y × cSizeX. Each
 * Update copies the editable size fields into the c-prefixed fields that lookups use.
 */
using UnityEngine;


[System.Serializable]
public class BaseTileMap : MonoBehaviour
{
	[HideInInspector] public float cTileSize = 1;
	
	[HideInInspector] public int cSizeX;
	[HideInInspector] public int cSizeY;
	
	[HideInInspector] public int sizeX;
	[HideInInspector] public int sizeY;

	[HideInInspector] public float tileSize = 1;
	
	[HideInInspector] public string sortingLayer = "Default";

	[HideInInspector] public TileObject[] tileObjects;

	public virtual void BuildTile(int index, Tile tile) {
		tileObjects[index].Build(tile, sortingLayer);
	}
	
	/// <summary>
	/// Lookups read cSizeX, so a change to sizeX takes effect only after the next Update.
	/// </summary>
	public virtual void Update() {
		cSizeX = sizeX;
		cSizeY = sizeY;
		cTileSize = tileSize;
	}

	public void Show(bool show) {
		for(int i = 0; i < tileObjects.Length; i++) {
			if(tileObjects[i] != null) {
				tileObjects[i].renderer.enabled = show;
			}
		}
	}

	public byte GetTileIndex(int x, int y) {
		// Example: with cSizeX 10, (3, 2) reads slot 23.
		return tileObjects[x + y * cSizeX].index;
	}

	public bool IsEmpty(int x, int y) {
		// A slot counts as empty when no TileObject is stored in it.
		return tileObjects[x + y * cSizeX] == null;
	}
}
