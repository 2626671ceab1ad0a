/*
 * Two delivery kinds, Reliable = 0 and Unreliable = 1 by declaration order.
 */
using UnityEngine;

public enum GP_RTM_MessageType {
	Reliable,
	Unreliable
}
