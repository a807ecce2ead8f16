/*
 * A value type describing one hit: damage, target element, hit count and two switches.
 */
using UnityEngine;
using UnityEngine.UI;

public struct HitInfo {
	public int damage;
	public ElementType target;
	public int numHits;
	public bool ignoreArmor;
	public bool bloodPact;

	public
	HitInfo(int damage, ElementType target, int numHits, bool ignoreArmor = false, bool bloodPact = true) {
		this.damage = damage;
		this.target = target;
		this.numHits = numHits;
		this.ignoreArmor = ignoreArmor;
		this.bloodPact = bloodPact;
	}
}
