/*
 * Each frame, sets this object's scale to (0.37, 0.35, 0.36) when dificulta.SelectedCar is 3, else
 * to zero.
 */
using UnityEngine;

[System.Serializable]
public class destroyer3 : MonoBehaviour {

	public destroyer3() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (dificulta.SelectedCar != 3) {
			base.transform.localScale = Vector3.zero;
		}
		else {
			base.transform.localScale = new Vector3(0.37f, 0.35f, 0.36f);
		}
	}
	
	public virtual void Main() {
	}
}
