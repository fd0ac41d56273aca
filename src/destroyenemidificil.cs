using UnityEngine;

[System.Serializable]
public class destroyenemidificil : MonoBehaviour {

	public destroyenemidificil() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		// Scale 0 hides the object but leaves it active. This runs every frame, so a SelectedCar
		// change shows at once. Only values 6 and up show it.
		if (dificulta.SelectedCar >= 0 && dificulta.SelectedCar < 3) {
			base.transform.localScale = new Vector3((float)0, (float)0, (float)0);
		}
		if (dificulta.SelectedCar >= 3 && dificulta.SelectedCar < 6) {
			base.transform.localScale = new Vector3((float)0, (float)0, (float)0);
		}
		if (dificulta.SelectedCar >= 6) {
			base.transform.localScale = new Vector3(1.200000E-002f, 1.200000E-002f, 1.200000E-002f);
		}
	}
	
	public virtual void Main() {
	}
}
