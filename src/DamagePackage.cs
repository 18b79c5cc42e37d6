/*
 * Bundles an integer damage amount with an owning GameObject; an unset package has null Owner and
 * zero Damage.
 */
using UnityEngine;

public struct DamagePackage {
	public GameObject Owner;
	public int Damage;
}
