/*
 * Participant statuses numbered 0 to 6 by declaration order, so reordering members changes values.
 */
using UnityEngine;


public enum GP_RTM_ParticipantStatus
{
    STATUS_NOT_INVITED_YET, 
    STATUS_INVITED,
    STATUS_JOINED, 
    STATUS_DECLINED,
    STATUS_LEFT, 
    STATUS_FINISHED, 
    STATUS_UNRESPONSIVE
}
