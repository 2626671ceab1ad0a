using UnityEngine;


/// <summary>
/// RELIABLE is 0 and so is the default when no type is chosen.
/// </summary>
public enum GP_RTM_PackageType
{
    RELIABLE,   //data should be sent reliable way
    UNRELIABLE  //data should be sent unreliable way
}
