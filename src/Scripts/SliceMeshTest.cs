/*
 * Builds two new meshes from this object's mesh, then destroys the game object. The first is a
 * triangle made from a point along one edge plus the next two vertices. The second holds the other
 * vertices, minus the one at randVert+1. Each gets UVs from x and z and sequential triangle
 * indices.
 */
using UnityEngine;

public class SliceMeshTest : MonoBehaviour {

	void Slice () {

		Mesh mesh = ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh;
			Vector3[] oldVerts = mesh.vertices;

		int verts = oldVerts.Length;

		if (verts > 2) {

			// Integer Range excludes its maximum, so randVert is at most verts-3 and randVert+2
			// stays in range; for example, 5 vertices gives 0, 1 or 2.
			int randVert = Random.Range(0, verts - 2);
			// Range(0,10) yields 0 to 9, placing midpoint 0% to 90% of the way from randVert
			// toward randVert+1.
			Vector3 midpoint = mesh.vertices[randVert] + Random.Range(0, 10) * .1f * (mesh.vertices[randVert+1] - mesh.vertices[randVert]);
			Mesh[] meshes = new Mesh[] { new Mesh(), new Mesh() };
			Vector3[][] verticies = new Vector3[2][];

			verticies[0] = new Vector3[] {midpoint, mesh.vertices[randVert+1], mesh.vertices[randVert+2]};
			meshes[0].vertices = verticies[0];

			verticies[1] = new Vector3[verts -1];
			int j = 0;

			for (int i = 0; i < verts; i++) {

				// The vertex is removed by value. If several vertices share that position, fewer
				// than verts-1 are copied, and the trailing entries stay zero.
				if (oldVerts[i] != mesh.vertices[randVert+1]) {

					verticies[1][j++] = oldVerts[i];

				}
			}
			meshes[1].vertices = verticies[1];

			for (int k = 0; k < 2; k++) {

				Vector2[] uvs = new Vector2[meshes[k].vertices.Length];

				for (int i = 0; i < uvs.Length; i++) {

					uvs[i] = new Vector2(meshes[k].vertices[i].x, meshes[k].vertices[i].z);
				}

				meshes[k].uv = uvs;

				// Indices run 0 to n-1 in order, so each consecutive three vertices form one
				// triangle.
				int[] triangles = new int[meshes[k].vertices.Length];

				for (int i = 0; i < triangles.Length; i++) {

					triangles[i] = i;
				}
				meshes[k].triangles = triangles;

				meshes[k].RecalculateBounds();
			}

			DestroyObject(this.gameObject);
		}
	}
}
