using UnityEngine;

/// <summary>
/// Skid marks of the player car (PlayerCar_Script.skidmarks); no member is used yet.
/// </summary>
public class Skidmarks : MonoBehaviour
{
}
