/*
 * Tile map that looks up each placed tile's stored index in a tile atlas. When selected in the
 * editor, it draws gizmos for its bounds, grid lines and markers. Like the size fields, atlas is
 * copied into cAtlas on each Update, and lookups read only the copies.
 */
using UnityEngine;

public class TileMap : BaseTileMap
{		
	public TileAtlas cAtlas;
	public TileAtlas atlas;

	public int selectedIndex = 0;
	
	public Vector2 selectedTilePos;
	
	public Texture2D[] iconTextures;

	public Vector3 markerPointer;

	public Vector3 rectMarkerPosition;
	public Vector3 rectMarkerSize;

	public override void Update() {
		base.Update();
		
		cAtlas = atlas;
	}

	public Tile GetTile(int x, int y) {
		// Two-step lookup: the TileObject at x + y × cSizeX gives its byte index, which then
		// selects the entry in cAtlas.tiles. An empty slot has no TileObject to read.
		return cAtlas.tiles[tileObjects[x + y * cSizeX].index];
	}
	
	void OnDrawGizmosSelected() {
		float sX = cSizeX * cTileSize;
		float sY = cSizeY * cTileSize;
		
		Vector3 pos = transform.position;
		Gizmos.color = Color.white;
		
		//x axis
		Gizmos.DrawLine(pos, pos + new Vector3(sX, 0, 0));	
		//y axis
		Gizmos.DrawLine(pos, pos + new Vector3(0, sY, 0));
		
		//x axis
		Gizmos.DrawLine(pos + new Vector3(sX, 0, 0), pos + new Vector3(sX, sY, 0));
		//y axis		
		Gizmos.DrawLine(pos + new Vector3(0, sY, 0), pos + new Vector3(sX, sY, 0));
		
		Gizmos.color = Color.grey;
		
		//x axis
		for(float x = 1; x < cSizeX; x++) {
			Gizmos.DrawLine(pos + new Vector3(x * cTileSize, 0, 0), pos + new Vector3(x * cTileSize, sY, 0));
		}
		//y axis
		for(float y = 1; y < cSizeY; y++) {
			Gizmos.DrawLine(pos + new Vector3(0, y * cTileSize, 0), pos + new Vector3(sX, y * cTileSize, 0));
		}
		
		Gizmos.color = Color.red;
		// Red outline for the rectangle marker, thin in z.
		Gizmos.DrawWireCube(rectMarkerPosition, new Vector3(rectMarkerSize.x, rectMarkerSize.y, 0.1f));
		
		Gizmos.color = Color.yellow;
		
		// Yellow outline one tile across, centred on markerPointer.
		Gizmos.DrawWireCube(markerPointer, new Vector3(cTileSize, cTileSize, 0.1f));
	}
}
