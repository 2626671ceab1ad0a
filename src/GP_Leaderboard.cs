/*
 * Leaderboard time spans and collection scopes; spans carry explicit values, so TODAY stays 0
 * despite being listed last.
 */
using UnityEngine;

public enum GPBoardTimeSpan {
    ALL_TIME = 2,
    WEEK = 1,
    TODAY = 0
}

public enum GPCollectionType {
    GLOBAL,
    FRIENDS
}
