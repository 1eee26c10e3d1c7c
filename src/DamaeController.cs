/*
 * Dents child meshes where other objects collide with this one. Start calls DamageInit, which
 * collects MeshFilters when none are assigned and snapshots each mesh's vertices. OnCollisionEnter
 * turns the impact into a local push vector and calls DeformMesh for each mesh. DeformMesh moves
 * vertices near each contact and limits how far they drift from the snapshot. Collisions with
 * objects tagged Player are ignored.
 */
using System.Collections.Generic;
using UnityEngine;

public class DamaeController : MonoBehaviour
{
	private void Start()
	{
		DamageInit();
	}

	private void OnCollisionEnter(Collision col)
	{
		if (useDamage && col.gameObject.tag != "Player")
		{
			// Impact velocity is scaled by 1 - |dot(up, normal)|, so a contact whose normal lies
			// along transform.up (such as resting on the ground) gives no dent, while a side hit
			// keeps the full velocity.
			Vector3 impactVelocity = col.relativeVelocity * (1f - Mathf.Abs(Vector3.Dot(transform.up, col.contacts[0].normal)));
			float cos = Mathf.Abs(Vector3.Dot(col.contacts[0].normal, impactVelocity.normalized));
			// The divisor scales the push: with damageMultiplier at 1, a local impact of 10 gives
			// a push length of 0.2.
			localVector = transform.InverseTransformDirection(impactVelocity) * (damageMultiplier / 50f);
			for (int i = 0; i < deformableMeshFilters.Length; i++)
			{
				DeformMesh(deformableMeshFilters[i].mesh, originalMeshData[i].meshVerts, col, cos / deformableMeshFilters[i].transform.lossyScale.x, deformableMeshFilters[i].transform, rot, deformableMeshFilters[i].transform.lossyScale.x);
			}
		}
	}

	private void DeformMesh(Mesh mesh, Vector3[] originalMesh, Collision collision, float cos, Transform meshTransform, Quaternion rot, float MeshScale)
	{
		Vector3[] vertices = mesh.vertices;
		foreach (ContactPoint contactPoint in collision.contacts)
		{
			Vector3 localContact = meshTransform.InverseTransformPoint(contactPoint.point);
			for (int j = 0; j < vertices.Length; j++)
			{
				Vector3 toContact = localContact - vertices[j];
				if (toContact.magnitude < damageRadius)
				{
					// Falloff is linear, so a vertex at half of damageRadius moves by half the
					// push. A random jitter of randomizeVertices / 500 is added.
					vertices[j] += rot * (localVector * (damageRadius - (localContact - vertices[j]).magnitude) / damageRadius * cos + UnityEngine.Random.onUnitSphere * (randomizeVertices / 500f));
					// A maximumDamage of 0 turns the clamp off. Otherwise, a vertex 0.7 from its
					// snapshot with a limit of 0.5 is pulled back to 0.5 along the same direction.
					if (maximumDamage > 0f && (vertices[j] - originalMesh[j]).magnitude > maximumDamage)
					{
						vertices[j] = originalMesh[j] + (vertices[j] - originalMesh[j]).normalized * maximumDamage;
					}
				}
			}
		}
		mesh.vertices = vertices;
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();
	}

	public void DamageInit()
	{
		if (deformableMeshFilters.Length == 0)
		{
			List<MeshFilter> list = new List<MeshFilter>();
			foreach (MeshFilter filter in GetComponentsInChildren<MeshFilter>())
			{
				list.Add(filter);
			}
			deformableMeshFilters = list.ToArray();
		}
		LoadOriginalMeshData();
	}

	private void LoadOriginalMeshData()
	{
		// Snapshot entries share indexes with deformableMeshFilters, so originalMeshData[i] is the
		// rest shape that DeformMesh uses for filter i.
		originalMeshData = new originalMeshVerts[deformableMeshFilters.Length];
		for (int i = 0; i < deformableMeshFilters.Length; i++)
		{
			originalMeshData[i].meshVerts = deformableMeshFilters[i].mesh.vertices;
		}
	}

	public MeshFilter[] deformableMeshFilters;

	private Vector3[] colliderVerts;

	private originalMeshVerts[] originalMeshData;

	public bool useDamage = true;

	public float randomizeVertices = 1f;

	public float damageRadius = 0.5f;

	private float minimumVertDistanceForDamagedMesh = 0.002f;

	[HideInInspector]
	public bool sleep = true;

	public float maximumDamage = 0.5f;

	private float minimumCollisionForce = 1f;

	public float damageMultiplier = 1f;

	public bool repairNow;

	private Vector3 localVector;

	private Quaternion rot = Quaternion.identity;

	private struct originalMeshVerts
	{
		public Vector3[] meshVerts;
	}
}
