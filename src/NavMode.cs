/*
 * Three navigation modes; Third is zero, so an unset field defaults to Third, not None.
 */
using UnityEngine;
public enum NavMode {
	Third,
	Cockpit,
	None,
}
