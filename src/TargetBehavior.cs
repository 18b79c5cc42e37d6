/*
 * Three target behaviours; an unset field of this type defaults to Static, value zero.
 */
using UnityEngine;

public enum TargetBehavior {
	Static,
	Moving,
	Flying,
}
