/*
 * Fades a renderer's material alpha. Start applies StartColor and eases alpha toward 0, and
 * FadeOutSetup switches to easing it back to StartColor's alpha. With DestroySelf set, the object
 * is destroyed half a second after HoldTimeDestroy runs out.
 */
using UnityEngine;

public class FadeColor : MonoBehaviour
{
	private bool fadeining, fadeouting;
	public float speed = 1;
	
	public Color StartColor;
	private Color _startColor;
	
	public float HoldTimeDestroy = 2;
	public bool DestroySelf = false;
		
	void Start ()
	{
		FadeInSetup();
	}

	void Update ()
	{
		if (fadeining) {
			// Each frame removes speed*deltaTime of what remains: speed 1 at 60 fps takes about
			// 1.7%, so alpha nears 0 but never reaches it exactly.
			_startColor.a = Mathf.Lerp(_startColor.a, 0, speed*Time.deltaTime); 
			renderer.material.color = _startColor;
		}
		else if (fadeouting) {
			_startColor.a = Mathf.Lerp(_startColor.a, StartColor.a, speed*Time.deltaTime); 
			renderer.material.color = _startColor;
		}
		
		if (DestroySelf) {
			HoldTimeDestroy -= Time.deltaTime;
			
			if (HoldTimeDestroy < 0) {
				DestroyObject(gameObject, 0.5f);
			}
		}
	}
	
	private void FadeInSetup()
	{
		_startColor = StartColor;
		renderer.material.color = _startColor;
		fadeining = true;
	}
	
	private void FadeOutSetup()
	{
		fadeining = false;
		fadeouting = true;
	}
}
