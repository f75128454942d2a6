/*
 * Caches, for each object carrying one of the three obstacle tags, the distinct vertex positions
 * of its shared mesh, scaled and rotated by the object's transform. The cache is filled in Start
 * only when an object named FieldOfView exists. Static and map objects get world positions.
 * Dynamic ones stay relative to their pivot, so FieldOfView adds their current position on each
 * rebuild. GetPositionListByGameobject returns a copy, which callers may change freely.
 */
using UnityEngine;
using System.Collections.Generic;

public class VertexDBForFieldOfView : MonoBehaviour
{
	private Dictionary<GameObject, List<Vector3>> vertexDB = new Dictionary<GameObject, List<Vector3>>();
   
    public float length = 15;

    void Start()
    {
        // Find about whether FieldOfView prefab is in this scene or not
		GameObject fieldOfView = GameObject.Find("FieldOfView");
        if(!fieldOfView)
        {
            Debug.LogError("Your scene doesn't have FieldOfView. Find FieldOfView prefab in Prefab folder and add to your scene. Please check about this.");
            return;
        }

        CollectPositionListForFieldOfView("StaticCollisionObject");
        CollectPositionListForFieldOfView("MapCollisionObject");
        CollectPositionListForFieldOfView("DynamicCollisionObject");
    }

    void CollectPositionListForFieldOfView(string tagName)
    {
        GameObject[] collisionObjects = GameObject.FindGameObjectsWithTag(tagName);

        foreach (GameObject collisionObject in collisionObjects)
        {
            // Every tagged object needs a MeshFilter with a shared mesh, because both are
            // dereferenced without checks.
            MeshFilter meshFilter = collisionObject.GetComponent<MeshFilter>();

            var mesh = meshFilter.sharedMesh;
            var verts = mesh.vertices;

            Vector3 localPosition = collisionObject.transform.position;

            var pos = new List<Vector3>();

            // Set Each vertex position
            Vector3 locScale = collisionObject.transform.localScale;
            for (int i = 0; i < verts.Length; i++)
            {
                // Scale is applied before rotation; (0.5,0,0) with scale 2 becomes (1,0,0) before
                // being rotated. Local scale and rotation match world values only when no parent
                // is scaled or rotated.
                Vector3 tPos = new Vector3(verts[i].x * locScale.x, verts[i].y * locScale.y, verts[i].z * locScale.z);
                tPos = collisionObject.transform.localRotation * tPos;

                if(tagName != "DynamicCollisionObject")
                {
                    tPos += localPosition;
                }

                // Removes exact duplicates, such as corners repeated across faces of a mesh with
                // split normals. Contains is a linear search, so cost grows with the square of the
                // vertex count.
                if (pos.Contains(tPos) == false)
                {
                    pos.Add(tPos);
                }
            }

            vertexDB.Add(collisionObject, pos);
        }
    }

    public List<Vector3> GetPositionListByGameobject(GameObject collisionObject)
    {
        // The indexer throws KeyNotFoundException for an object that was not cached in Start.
        return new List<Vector3>(vertexDB[collisionObject]);
    }
}
