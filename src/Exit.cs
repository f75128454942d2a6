/*
 * Opens the level exit once VeggieCount equals the number of objects tagged Veggie at Start, each
 * of which is handed this Exit. CheckVeggie then makes the exit collider a trigger, moves the star
 * particles to the fence if present and starts them, shows and animates the exit text if found,
 * removes the fence and shows a banner when LunarAdmob.cur exists.
 */
using UnityEngine;

public class Exit : MonoBehaviour {
	public GameObject fence;
	public bool End = false;
	public int VeggieCount = 0;
	public GameObject CollisionBox;
	public TextMesh ExitText;
	public GameObject effect;
	public GameObject[] vegs;
	
	// Use this for initialization
	void Start () {
		effect = GameObject.Find("ParticleStar");
		vegs = GameObject.FindGameObjectsWithTag("Veggie");
		for(int i=0;i<vegs.Length;i++){
			vegs[i].GetComponent<Veggie>().exit = this;
		}
		if(GameObject.Find("ExitText")!=null)
		{
			ExitText = GameObject.Find("ExitText").GetComponent<TextMesh>();	
			ExitText.renderer.enabled = false;
		}
		
	}
	
	public void CheckVeggie(){
		if(VeggieCount==vegs.Length){
			if(LunarAdmob.cur!=null)
			{
				LunarAdmob.cur.ShowBanner();
			}
			End = true;
			CollisionBox.collider.isTrigger = true;
			if(fence!=null)
				effect.transform.position = fence.transform.position;
			effect.particleEmitter.emit = true;
			if(ExitText!=null)
			{
				ExitText.renderer.enabled = true;
				iTweenEvent.GetEvent(ExitText.gameObject,"Loop").Play();
			}
			
			if(fence!=null)
				Destroy(fence,0.1f);
			
		}
	}
}
