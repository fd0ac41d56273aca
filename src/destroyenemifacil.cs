/*
 * Each frame, shows this object at scale 1.1 only when dificulta.SelectedCar is 0 to 2, else
 * shrinks it to zero.
 */
using UnityEngine;

[System.Serializable]
public class destroyenemifacil : MonoBehaviour {

	public destroyenemifacil() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		// Negative values match no branch and leave the scale unchanged.
		if (dificulta.SelectedCar >= 0 && dificulta.SelectedCar < 3) {
			base.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}
		if (dificulta.SelectedCar >= 3 && dificulta.SelectedCar < 6) {
			base.transform.localScale = Vector3.zero;
		}
		if (dificulta.SelectedCar >= 6) {
			base.transform.localScale = Vector3.zero;
		}
	}
	
	public virtual void Main() {
	}
}
