/// <summary>
/// One wheel of the player car (PlayerCar_Script.wheels); no member is used yet.
/// </summary>
public class Wheel
{
}
