/*
 * Each frame, sets this object's scale to 0.372 when dificulta.SelectedCar is 7, else to zero,
 * which hides it.
 */
using UnityEngine;

[System.Serializable]
public class destroyer7 : MonoBehaviour {

	public destroyer7() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (dificulta.SelectedCar != 7) {
			base.transform.localScale = Vector3.zero;
		}
		else {
			base.transform.localScale = new Vector3(0.372f, 0.372f, 0.372f);
		}
	}
	
	public virtual void Main() {
	}
}
