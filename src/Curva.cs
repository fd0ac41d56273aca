using UnityEngine;
using System.Collections;

/// <summary>
/// Shows Icon for two seconds each time the player enters this trigger.
/// </summary>
public class Curva : MonoBehaviour {
	public Texture Icon;
	int tipo=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame

	void Update () {
	
	}
	void OnTriggerEnter(Collider other) {
		
		if (other.tag=="Respawn"){
			}
		if (other.tag=="Player"){
			tipo=1;
			// Every entry stops the running timer and starts its own, so the icon shows until 2 s
			// after the last entry.
			StopAllCoroutines();
			StartCoroutine(WaitAndPrint(2.0f));
		}
    }
	
	
   
	  
	 IEnumerator WaitAndPrint(float waitTime) {
    yield return new WaitForSeconds(waitTime);
        tipo = 0;
}
	
	
	void OnGUI(){
		GUI.backgroundColor=Color.clear;
		GUI.color=Color.black;
		if (tipo==1) GUI.Label(new Rect(225,155,200,100),Icon,GUI.skin.button);
		
		
	}
}
