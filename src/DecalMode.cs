/*
 * Two decal modes, MESH_COLLIDER and MESH_FILTER; an unset field defaults to MESH_COLLIDER.
 */
using UnityEngine;

public enum DecalMode {
	MESH_COLLIDER,
	MESH_FILTER
}
