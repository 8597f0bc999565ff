using System.Linq;
using UnityEngine;
using Xunit;

public class ToolTests {

	public ToolTests () { Engine.Reset(); }

	static TileAtlas Atlas () {
		TileAtlas atlas = new TileAtlas();
		atlas.Init("Cave", new Texture2D(), 2, 2);
		atlas.tiles = Enumerable.Range(0, 4).Select(i => new Tile(new Sprite(), (byte)i)).ToArray();
		return atlas;
	}

	static T Map<T> (TileAtlas atlas) where T : BaseTileMap {
		T map = new GameObject("Map").AddComponent<T>();
		map.sizeX = 3;
		map.sizeY = 2;
		map.tileSize = 0.5f;
		map.sortingLayer = "Ground";
		map.tileObjects = new TileObject[6];
		for (int i = 0; i < 5; i++) {
			map.tileObjects[i] = new GameObject("Tile").AddComponent<TileObject>();
			map.BuildTile(i, atlas.GetTile(i % 4));
		}
		return map;
	}

	[Fact]
	public void TileMapsBuildReadShowAndOutlineTheirTiles () {
		TileAtlas atlas = Atlas();
		TileMap map = Map<TileMap>(atlas);
		map.atlas = atlas;
		map.markerPointer = new Vector3(1, 1, 0);
		Play.Frames(1);

		SpriteRenderer sprite = map.tileObjects[4].GetComponent<SpriteRenderer>();
		Assert.Same(atlas.tiles[0].sprite, sprite.sprite);
		Assert.Equal("Ground", sprite.sortingLayerName);
		Assert.Equal(0, map.GetTileIndex(1, 1));
		Assert.Equal(3, map.GetTileIndex(0, 1));
		Assert.Same(atlas.tiles[2], map.GetTile(2, 0));
		Assert.True(map.IsEmpty(2, 1) && !map.IsEmpty(1, 1));
		map.Show(false);
		Assert.DoesNotContain(map.tileObjects.Take(5), t => t.renderer.enabled);
		map.Show(true);
		Assert.All(map.tileObjects.Take(5), t => Assert.True(t.renderer.enabled));

		string[] drawn = Play.Output(() => map.gameObject.SendMessage("OnDrawGizmosSelected")).Split('\n');
		Assert.Contains("Gizmos.DrawLine (1.50, 0.00, 0.00) (1.50, 1.00, 0.00)", drawn);
		Assert.Contains("Gizmos.DrawLine (0.50, 0.00, 0.00) (0.50, 1.00, 0.00)", drawn);
		Assert.Contains("Gizmos.DrawLine (0.00, 0.50, 0.00) (1.50, 0.50, 0.00)", drawn);
		Assert.Equal(7, drawn.Count(l => l.StartsWith("Gizmos.DrawLine")));
		Assert.Contains("Gizmos.DrawWireCube (1.00, 1.00, 0.00) (0.50, 0.50, 0.10)", drawn);
		Assert.Equal(2, drawn.Count(l => l.StartsWith("Gizmos.DrawWireCube")));

		ToolMap tool = Map<ToolMap>(atlas);
		Assert.Equal(0.5f, tool.tileObjects[1].GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(1, tool.tileObjects[1].index);
		Assert.Equal(HideFlags.HideInHierarchy, tool.tileObjects[1].gameObject.hideFlags);
	}

	[Fact]
	public void AtlasAndMapDataIndexTheirTilesByRow () {
		TileAtlas atlas = Atlas();
		Assert.Equal("Cave", atlas.name);
		Assert.Equal(0.5f, atlas.uvSizeY);
		Assert.Same(atlas.GetTile(3), atlas.GetTile(1, 1));

		MapData data = new MapData(new Vector2i { x = 3, y = 2 }, new Vector2i());
		data.SetIndex(2, 1, 7);
		Assert.Equal(7, data.indexData[5]);
		Assert.Equal(7, data.GetIndex(2, 1));

		MapDataFile file = new MapDataFile();
		file.Init(3, 2, 0.5f, "Cave");
		Assert.Equal(new object[] { 1, 6, 0.5f, "Cave" }, new object[] { file.version, file.tileIndexes.Length, file.tileSize, file.name });
	}

	[Fact]
	public void ColliderFixerSnapsNearlyAlignedPointsOntoThePointBefore () {
		GameObject go = new GameObject("Ledge");
		ColliderFixer fixer = go.AddComponent<ColliderFixer>();
		Assert.Contains("doesnt have a PolygonCollider", Play.Output(fixer.ReAlignVerts));
		PolygonCollider2D polygon = go.AddComponent<PolygonCollider2D>();
		polygon.points = new[] { new Vector2(0, 0), new Vector2(0.05f, 1), new Vector2(1, 1.08f), new Vector2(1.5f, 3) };
		fixer.ReAlignVerts();
		Assert.Equal(new[] { new Vector2(0, 0), new Vector2(0, 1), new Vector2(1, 1), new Vector2(1.5f, 3) }, polygon.points);
	}

	[Fact]
	public void SlicingCutsAMeshOfMoreThanTwoVerticesAndRemovesItsObject () {
		GameObject Sliced (int vertices) {
			GameObject go = new GameObject("Rock");
			go.AddComponent<MeshFilter>().mesh = new Mesh { vertices = Enumerable.Range(0, vertices).Select(i => new Vector3(i, i % 2, 0)).ToArray() };
			go.AddComponent<SliceMeshTest>();
			go.SendMessage("Slice");
			return go;
		}
		GameObject triangle = Sliced(3), line = Sliced(2);
		Play.Frames(1);
		Assert.True(triangle == null && line != null);
	}

	[Fact]
	public void CharacterControl3DWalksAlongItsFacingAndTurns () {
		GameObject go = new GameObject("Walker");
		Animator animator = go.AddComponent<Animator>();
		go.AddComponent<CharacterControl3D>();
		Play.Frames(4, KeyCode.UpArrow);
		Assert.Equal(new Vector3(0, 0, 1), go.transform.position);
		Assert.True(animator.GetBool("isMoving"));
		Play.Frames(4, KeyCode.RightArrow);
		Assert.False(animator.GetBool("isMoving"));
		Play.Frames(4, KeyCode.DownArrow);
		Assert.InRange(go.transform.position.x, -1, -0.7f);
	}

	[Fact]
	public void SceneryScrollsMovesAndTurns () {
		GameObject layer = new GameObject("Layer"), mover = new GameObject("Mover"), moon = new GameObject("Moon");
		ParaScroller scroller = layer.AddComponent<ParaScroller>();
		scroller.scrollSpeed = 2;
		scroller.scrollDir = new Vector3(1, 0, 0);
		scroller.tileSizeZ = 3;
		mover.AddComponent<cameraLiikkuu>();
		moon.AddComponent<kuuPyoriiTesti>();
		Play.Frames(4, KeyCode.RightArrow, KeyCode.UpArrow);
		Assert.Equal(1, layer.transform.position.x);
		Assert.Equal(new Vector3(0.5f, 0, 0.5f), mover.transform.position);
		Play.Frames(8);
		Assert.Equal(0, layer.transform.position.x);
		Assert.Equal(-0.0536, (moon.transform.rotation * Vector3.right).y, 3);
	}
}
