/*
 * On start, turns the attached mesh inside out by negating each normal and reversing the winding
 * of every triangle in each submesh, then hands the result to the object's MeshCollider.
 */
using UnityEngine;
[RequireComponent(typeof(MeshFilter))]
public class ReverseNormals : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		MeshFilter filter = GetComponent(typeof(MeshFilter)) as MeshFilter;
		if (filter != null) {
			Mesh mesh = filter.mesh;
			Vector3[] normals = mesh.normals;
			for (int i=0;i<normals.Length;i++)
				normals[i] = -normals[i];
			mesh.normals = normals;
			
			for (int m=0;m<mesh.subMeshCount;m++) {
				int[] triangles = mesh.GetTriangles(m);
				for (int i=0;i<triangles.Length;i+=3) {
					// Swapping the first two indices reverses the winding, so (a,b,c) becomes
					// (b,a,c) and the face now points the other way.
					int temp = triangles[i + 0];
					triangles[i + 0] = triangles[i + 1];
					triangles[i + 1] = temp;
				}
				mesh.SetTriangles(triangles, m);
			}
		}
		GetComponent<MeshCollider>().sharedMesh = filter.mesh;
	}
}
