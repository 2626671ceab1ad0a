/*
 * Purchase states with explicit values 0 to 2 for purchased, canceled and refunded.
 */
using UnityEngine;

public enum GooglePurchaseState {
	PURCHASED = 0,
        CANCELED = 1,
        REFUNDED = 2
}
