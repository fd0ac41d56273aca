/*
 * On trigger entry, a Respawn-tagged collider sets PlayerCar_Script.volcado to 1. A Player-tagged
 * one sets SpeedZoneActive, clears lowspee.hit and chooses PlayerCar_Script.ThrottleFactor from
 * dificulta.SelectedCar.
 */
using UnityEngine;

public class Highspee : MonoBehaviour {
	public static int SpeedZoneActive;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider other){
		
		if (other.tag=="Respawn"){		
			PlayerCar_Script.volcado=1;		
		}
		if (other.tag=="Player"){
			SpeedZoneActive=1;
			lowspee.hit=0;
			// Each check covers one band from n up to n+1, so 3.5 gives 0.9 and 8 or more gives
			// 1.10. Values below 0 leave the factor unchanged.
			if (dificulta.SelectedCar>=0 && dificulta.SelectedCar<1)PlayerCar_Script.ThrottleFactor=0.8F;
			if (dificulta.SelectedCar>=1 && dificulta.SelectedCar<2)PlayerCar_Script.ThrottleFactor=0.89F;
			if (dificulta.SelectedCar>=2 && dificulta.SelectedCar<3)PlayerCar_Script.ThrottleFactor=0.89F;
			if (dificulta.SelectedCar>=3 && dificulta.SelectedCar<4)PlayerCar_Script.ThrottleFactor=0.9F;
			if (dificulta.SelectedCar>=4 && dificulta.SelectedCar<5)PlayerCar_Script.ThrottleFactor=0.95F;
			if (dificulta.SelectedCar>=5 && dificulta.SelectedCar<6)PlayerCar_Script.ThrottleFactor=0.99F;
			if (dificulta.SelectedCar>=6 && dificulta.SelectedCar<7)PlayerCar_Script.ThrottleFactor=1.00F;
			if (dificulta.SelectedCar>=7 && dificulta.SelectedCar<8)PlayerCar_Script.ThrottleFactor=1.05F;
			if (dificulta.SelectedCar>=8 )PlayerCar_Script.ThrottleFactor=1.10F;
			
		}
    }
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
