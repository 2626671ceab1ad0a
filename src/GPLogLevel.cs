/*
 * Log levels ordered by severity from 0 to 3, so numeric comparison ranks them.
 */
using UnityEngine;

public enum GPLogLevel {
	VERBOSE = 0,
	INFO = 1,
	WARNING = 2,
	ERROR = 3
}
