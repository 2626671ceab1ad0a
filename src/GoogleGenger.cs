/*
 * Explicit values put Female at 0, Male at 1 and Unknown at 2.
 */
using UnityEngine;

public enum GoogleGenger {
	Unknown = 2,
	Male = 1,
	Female = 0,
}
