using UnityEngine;

/// <summary>
/// Finish line: sets RaceResult to 1 on the first pass and to 4 once both checkpoints were crossed.
/// </summary>
[System.Serializable]
public class RaceFinishTrigger : MonoBehaviour
{
  public virtual void Start() 
  {
     PlayerCar_Script.RaceResult = 0;
     // One particle hides the effect until the win, when the cap is raised to 50000.
     particleSystem.maxParticles = 1;
     AIController.TimeLimitReached = 0;
  }

  public virtual void Update(){}

  public virtual void OnTriggerEnter (Collider other){
    if (other.tag == "Player"){
      if (PlayerCar_Script.RaceResult == 0)
         PlayerCar_Script.RaceResult = 1;
      // Not else-if: RaceResult 0 becomes 1, which does not equal 3, so one crossing never skips straight
      // to 4.
      if (PlayerCar_Script.RaceResult == 3){
       PlayerCar_Script.RaceResult = 4;
       particleSystem.maxParticles = 50000;
       }
      }
      else
      if (other.tag == "Bumped")
          AIController.TimeLimitReached = 1;
  }

  public virtual void OnGUI(){
    GUI.backgroundColor = Color.clear;
    GUI.color = Color.yellow;
    }
}
