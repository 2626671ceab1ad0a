/*
 * Four profile image sizes with implicit values 0 to 3 in declaration order.
 */
using UnityEngine;

public enum FacebookProfileImageSize {
	large,
	normal,
	small,
	square
}
