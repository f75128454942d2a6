using UnityEngine;

/// <summary>
/// Vegetable pickup tagged Veggie; Exit sets exit in its Start. Eaten once when the player touches it.
/// </summary>
public class Veggie : MonoBehaviour {
	public Exit exit;
	private bool eaten;
	
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player" && !eaten){
			eaten = true;
			exit.VeggieCount++;
			exit.CheckVeggie();
			if(GameObject.Find("GamePlay UI")!=null)
			{
				GameObject.Find("GamePlay UI").GetComponent<GameplayUI>().gotVeggie();
			}
			
			// Achieve Checker
			APController ap = Camera.main.GetComponent<APController>();
			ap.UpdateAchieve("The First Taste");
			ap.UpdateAchieve("Vegetarianism");
			
			audio.volume = GameData.sfx;
			audio.Play();
			// Hidden at once and destroyed later, so its sound plays out.
			transform.localScale = Vector3.zero;
			Destroy(gameObject, 1f);
		}
	}
}
