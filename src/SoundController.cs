using UnityEngine;

/// <summary>
/// Engine sound of the player car (PlayerCar_Script.sound); no member is used yet.
/// </summary>
public class SoundController : MonoBehaviour
{
}
