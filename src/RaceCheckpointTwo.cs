using UnityEngine;

/// <summary>
/// Second checkpoint: moves RaceResult from 2 to 3, arming the finish line for victory.
/// </summary>
[System.Serializable]
public class RaceCheckpointTwo : MonoBehaviour
{
  public virtual void Start() => PlayerCar_Script.RaceResult = 0;
  public virtual void Update(){ }

  public virtual void OnTriggerEnter (Collider other){
    if (other.tag == "Player" && PlayerCar_Script.RaceResult == 2)
      PlayerCar_Script.RaceResult = 3;
  }

  public virtual void OnGUI(){
    GUI.backgroundColor = Color.clear;
    GUI.color = Color.yellow;
    }
}
