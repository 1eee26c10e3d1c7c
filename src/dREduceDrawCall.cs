/*
 * Merges the meshes of every MeshFilter under this object into one mesh on a new instance of
 * EmptyCombinedPrefab, then deactivates the source objects. mergeMEshes sizes flat arrays from all
 * the meshes, and copy fills them at running offsets. Vertices are converted to world space, and
 * the prefab is placed at the origin.
 */
using System.Collections.Generic;
using UnityEngine;

public class dREduceDrawCall : MonoBehaviour
{

    public GameObject EmptyCombinedPrefab;

    /// <summary>
    /// Maps an item to a value of the same type. This private delegate is used in place of
    /// System.Action within this class.
    /// </summary>
    private delegate T Action<T>(T item);

    void Start()
    {
        // The result includes this object's own Transform, so a MeshFilter on the root is merged
        // and deactivated too.
        Transform[] AllChildren = GetComponentsInChildren<Transform>();
        List<Transform> trList = new List<Transform>();
        List<Mesh> meshList = new List<Mesh>();

        for (int i = 0; i < AllChildren.Length; i++)
        {
            MeshFilter mf = AllChildren[i].GetComponent<MeshFilter>();
            if (mf != null)
            {
                trList.Add(AllChildren[i]);
                meshList.Add(mf.mesh);
            }
        }

        GameObject go = Instantiate(EmptyCombinedPrefab, Vector3.zero, Quaternion.identity) as GameObject;
        MeshFilter gomf = go.GetComponent<MeshFilter>();
        mergeMEshes(ref gomf, meshList, trList);

        // Deactivation comes after merging because the merge reads each child's current Transform.
        for (int i = 0; i < trList.Count; i++)
        {
            trList[i].gameObject.SetActive(false);
        }
    }

    Mesh mergeMEshes(ref MeshFilter mf, List<Mesh> meshes, List<Transform> children)
    {
        Mesh m = new Mesh();
        int VertSize = 0;
        int Trisize = 0;

        // The first pass only totals sizes, so each array is allocated once.
        for (int i = 0; i < meshes.Count; i++)
        {
            Mesh d = meshes[i];
            VertSize += d.vertexCount;
            Trisize += d.triangles.Length;
        }
        Vector3[] verts = new Vector3[VertSize];
        Vector3[] normals = new Vector3[VertSize];
        Vector2[] uvs = new Vector2[VertSize];
        int[] tris = new int[Trisize];

        int vertcurrentsize = 0;
        int trindx = 0;
        for (int j = 0; j < meshes.Count; j++)
        {
            Mesh d = meshes[j];
            Transform t = children[j];
            copy(ref verts, d.vertices, vertcurrentsize, d.vertexCount, v => t.TransformPoint(v));
            // Normals turn with their part, and texture coordinates are kept as they are.
            copy(ref normals, d.normals, vertcurrentsize, d.normals.Length, n => t.TransformDirection(n));
            // If a mesh has fewer uvs or normals than vertices, the remaining slots keep their
            // zero defaults.
            copy(ref uvs, d.uv, vertcurrentsize, d.uv.Length);
            // Indices are shifted past earlier vertices. For example, after a 4-vertex mesh, the
            // next mesh's index 0 becomes 4.
            copy(ref tris, d.triangles, trindx, d.triangles.Length, k => k + vertcurrentsize);
            vertcurrentsize += d.vertexCount;
            trindx += d.triangles.Length;
        }
        // Past 65535 vertices the indices need 32 bits.
        if (VertSize > 65535)
            m.indexFormat = UnityEngine.Rendering.IndexFormat.UInt32;
        m.vertices = verts;
        m.normals = normals;
        m.uv = uvs;
        m.triangles = tris;
        mf.mesh = m;
        return m;
    }

    static void copy<T>(ref T[] dest, T[] source, int destStart, int Size, Action<T> action = null)
    {
        if (dest == null || source == null)
        {
            Debug.Log("Null");
            return;
        }
        // i reads source from index 0, while j writes dest starting at destStart, for Size
        // elements.
        int i = 0;
        if (action == null)
        {
            for (int j = destStart; j < destStart + Size; j++)
            {
                dest[j] = source[i++];
            }
        }
        else
        {
            for (int j = destStart; j < destStart + Size; j++)
            {
                dest[j] = action(source[i++]);
            }
        }
    }

    void Update()
    {

    }
}
