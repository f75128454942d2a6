/*
 * Slides a panel between an anchor at a chosen screen edge or corner and a point pushed past that
 * edge. Start converts the edge point through cam and stores inside and outside. In and Out tween
 * between these points, while SetIn and SetOut jump to them, so all four depend on Start having
 * run.
 */
using UnityEngine;

public enum SideScreen
{
	Left,
	LeftUp,
	LeftDown,
	Right,
	RightUp,
	RightDown,
	Up,
	Down,
}

public class MenuSideScreen : MonoBehaviour {

	public Camera cam;
	public SideScreen sideScreen;
	public float moveOut;

	public float timeMove;
	public iTween.EaseType easetype;
	public bool ignoreTimeScaleIn;
	public bool ignoreTimeScaleOut;

	private Vector3 inside;
	private Vector3 outside;
	
	void Start () {
		// Each case picks a pixel point, with the origin at the bottom left, and an outward
		// direction. Diagonal cases add two unit axes, so the panel travels sqrt(2) times moveOut.
		switch (sideScreen) {
		case SideScreen.Left:
			SetValue(new Vector3(0,Screen.height/2,0),Vector3.left);
			break;
		case SideScreen.LeftUp:
			SetValue(new Vector3(0,Screen.height,0),Vector3.left + Vector3.up);
			break;
		case SideScreen.LeftDown:
			SetValue(new Vector3(0,0,0),Vector3.left + Vector3.down);
			break;

		case SideScreen.Right:
			SetValue(new Vector3(Screen.width,Screen.height/2,0),Vector3.right);
			break;
		case SideScreen.RightUp:
			SetValue(new Vector3(Screen.width,Screen.height,0),Vector3.right + Vector3.up);
			break;
		case SideScreen.RightDown:
			SetValue(new Vector3(Screen.width,0,0),Vector3.right + Vector3.down);
			break;

		case SideScreen.Up:
			SetValue(new Vector3(Screen.width/2,Screen.height,0),Vector3.up);
			break;
		case SideScreen.Down:
			SetValue(new Vector3(Screen.width/2,0,0),Vector3.down);
			break;
		default:
			SetValue(new Vector3(0,Screen.height/2,0),Vector3.left);
			break;
		}
	}

	void SetValue(Vector3 screenPoint,Vector3 vectorOut){
		inside = cam.ScreenToWorldPoint (screenPoint);
		// The panel keeps its own depth, so only x and y come from the screen point.
		inside.z = transform.position.z;
		outside = inside + vectorOut * moveOut;
	}
	
	public void In(){
		iTween.MoveTo (gameObject, iTween.Hash(
			"position", inside,
			"time", timeMove,
			"easetype",easetype,
			"ignoretimescale",ignoreTimeScaleIn
			));
	}

	public void Out(){
		iTween.MoveTo (gameObject, iTween.Hash(
			"position", outside,
			"time", timeMove,
			"easetype",easetype,
			"ignoretimescale",ignoreTimeScaleOut
			));
	}

	public void SetIn(){
		transform.position = inside;
	}
	public void SetOut(){
		transform.position = outside;
	}
}
