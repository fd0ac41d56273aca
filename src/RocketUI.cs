using UnityEngine;

[System.Serializable]
public class RocketUI : MonoBehaviour {

	public RocketLauncher rocketLauncher;
	
	public GUISkin customSkin;
	
	public float width;
	
	public float height;
	
	public RocketUI() {
		this.width = 80;
		this.height = 25;
	}
	
	public virtual void OnGUI() {
		GUI.skin = this.customSkin;
		// Position is read as a screen fraction, with y flipped for GUI space and nudged by 0.005.
		// Example: y 0.9 on a 1080 px screen gives 1080 * 0.105 = 113.4 px.
		this.DrawShadowText(new Rect((Screen.width * base.transform.position.x), (Screen.height * (1 - (base.transform.position.y - 0.005f))), this.width, this.height), this.rocketLauncher.ammoCount.ToString(), this.customSkin.GetStyle("CustomText"), Color.white);
	}
	
	public virtual void DrawShadowText(Rect position, string text, GUIStyle style, Color textColor) {
		// The style is passed by reference, so it keeps textColor after this call.
		// The black copy is drawn first and 2 px down-right, so the real text lands on top of it.
		style.normal.textColor = Color.black;
		position.x += 2f;
		position.y += 2f;
		GUI.Label(position, text, style);
		style.normal.textColor = textColor;
		position.x -= 2f;
		position.y -= 2f;
		GUI.Label(position, text, style);
	}
	
	public virtual void Main() {
	}
}
