/*
 * Request kinds start at 1, so default(GPGameRequestType), which is 0, is no named member.
 */
using UnityEngine;



public enum GPGameRequestType {
    TYPE_GIFT = 1,
    TYPE_WISH = 2
}
