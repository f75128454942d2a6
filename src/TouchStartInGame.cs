/*
 * Pulses the object's scale around its starting size. Off starts fading the material's alpha to
 * zero and destroys the object one second later.
 */
using UnityEngine;

public class TouchStartInGame : MonoBehaviour {
	
	private float time;
	public float scaleRange = 0.1f;
	public float scaleSpeed = 1.5f;
	public float offSpeed = 0.05f;
	private Vector3 InitScale;
	private Color offColor;
	bool CallDestroyed, fadeColor;
	
	void Start () {
		InitScale = transform.localScale;
		offColor = renderer.material.color;
		offColor.a = 0;
	}
	
	void Update () {
		time += Time.deltaTime;
		float tempScale = scaleRange * Mathf.Sin(time * scaleSpeed);
		transform.localScale = InitScale + new Vector3(tempScale, tempScale, tempScale);
		if(CallDestroyed) {
			// The flag is cleared at once so Destroy is scheduled only once.
			CallDestroyed = false;
			Destroy(this.gameObject, 1f);
		}
		if(fadeColor) {
			// Each frame closes offSpeed of the remaining gap, 5% with the default, regardless of
			// frame time.
			renderer.material.color = Color.Lerp(renderer.material.color, offColor, offSpeed);
		}
	}
	
	public void Off () {
		CallDestroyed = true;
		fadeColor = true;
	}
}
