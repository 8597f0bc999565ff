/*
 * Sprite-backed tile cell. Build sets a tile's sprite, sorting layer and index, and the overload
 * with a color also tints it.
 */
using UnityEngine;

[RequireComponent (typeof (SpriteRenderer))]
public class TileObject : MonoBehaviour
{	
	public byte index;
	
	public void Build(Tile tile, string sortingLayer) {
		//sets the tile sprite & uvs
		GetComponent<SpriteRenderer>().sprite = tile.sprite;
		
		//set the sorting layer
		renderer.sortingLayerName = sortingLayer;
		
		// BaseTileMap and TileMap read this stored index back in their lookups.
		this.index = tile.index;
	}
	
	public void Build(Tile tile, Color color, string sortingLayer) {		
		Build(tile, sortingLayer);
		GetComponent<SpriteRenderer>().color = color;		
	}
}
