/*
 * Base class for a pressable control. Pressed fires only when HitEnd follows HitBegin, showing the
 * loading screen first if setLoading is set, and every HitEnd clears the pressed state.
 */
using UnityEngine;

public class Button3D : MonoBehaviour
{
	public bool isBegin;
	public bool setLoading = true;
	
	public virtual void Pressed()
	{
		
	}
	
	public void HitBegin()
	{
		isBegin = true;
	}
	
	public void HitEnd()
	{
		if (isBegin) {
			if (setLoading) {
				Camera.main.GetComponent<CameraController>().SetLoading();	
			}
			Pressed();
		}
		
		Reset();
	}
	
	public void Reset()
	{
		isBegin = false;
	}
}
