using UnityEngine;

public class ToolMap : BaseTileMap
{
	public string cAtlasName;
	
	/// <summary>
	/// White at half alpha, so preview tiles draw semi-transparent.
	/// </summary>
	static readonly Color transparent = new Color(1, 1, 1, 0.5f);

	/// <summary>
	/// Tiles are tinted and hidden from the hierarchy, unlike the base build.
	/// </summary>
	public override void BuildTile(int index, Tile tile) {
		//set the tile sprite, tile uv coord & sorting layer
		tileObjects[index].Build(tile, transparent, sortingLayer);
		//hide it so that we dont mess up the scene structure
		tileObjects[index].gameObject.hideFlags = HideFlags.HideInHierarchy;
	}
}
