/*
 * Four named AI states; an unset field of this type defaults to Idle, value zero.
 */
using UnityEngine;
public enum AIState {
	Idle,
	Patrol,
	Attacking,
	TurnPosition
}
