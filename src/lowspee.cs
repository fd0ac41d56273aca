/*
 * Trigger that flags a stalled player car: entering below 10 km/h, with Highspee.SpeedZoneActive
 * at 0 and after the first 10 seconds of the level, starts a 4-second delay that freezes time and
 * shows a stuck message.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lowspee : MonoBehaviour
{
    public static int hit;
    public virtual void Start() => hit = 0;
    public virtual void OnTriggerEnter(Collider other)
    {
      if(other.tag == "Player") 
      {   
       if(PlayerCar_Script.SpeedKmh < 10 && Highspee.SpeedZoneActive == 0 && Time.timeSinceLevelLoad > 10)
       StartCoroutine(WaitAndPrint(4.0f));    
        // These two run on every player entry, whether or not the stall check passed.
        Highspee.SpeedZoneActive = 0;
        PlayerCar_Script.ThrottleFactor = 0.5f;
      }   
        else if (other.tag == "Respawn")
           PlayerCar_Script.volcado = 1;
      }
    
    public virtual void Update()
    {
    }
        
    
    //Coroutine used as a pause
    public virtual IEnumerator WaitAndPrint(float waitTime) 
    {
     yield return new WaitForSeconds(waitTime);
     Time.timeScale = 0;
     hit = 1;
    }
    
    public virtual void OnGUI(){
      if(hit == 1){
         GUI.backgroundColor = Color.clear;
         GUI.color = Color.yellow;
        GUI.Label (new Rect (150, 155, 400, 100), "TE HAS ATASCADO", GUI.skin.button);
        }
   }
}
