using UnityEngine;

/// <summary>
/// Carries the damage amount together with the object that dealt it.
/// </summary>
public struct DamagePackage {
	public UnityEngine.GameObject Owner;
	public int Damage;
}
