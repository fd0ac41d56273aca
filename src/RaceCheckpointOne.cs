using UnityEngine;

/// <summary>
/// First checkpoint: moves RaceResult from 1 to 2 only after the finish line was crossed once.
/// </summary>
[System.Serializable]
public class RaceCheckpointOne : MonoBehaviour
{
  public virtual void Start() => PlayerCar_Script.RaceResult = 0;
  public virtual void Update(){}

  public virtual void OnTriggerEnter (Collider other){
    if (other.tag == "Player" && PlayerCar_Script.RaceResult == 1)
      PlayerCar_Script.RaceResult = 2;
  }

  public virtual void OnGUI(){
    GUI.backgroundColor = Color.clear;
    GUI.color = Color.yellow;
    }
}
