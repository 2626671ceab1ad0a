/*
 * Achievement types and states; TYPE_INCREMENTAL takes 1 implicitly after TYPE_STANDARD's 0.
 */
using UnityEngine;



public enum GPAchievementType {
    TYPE_STANDARD = 0, 
    TYPE_INCREMENTAL     
}

public enum GPAchievementState {
    STATE_UNLOCKED = 0, 
    STATE_REVEALED = 1, 
    STATE_HIDDEN = 2
}
