/*
 * A pickup that grants the player a timed power on trigger contact. Electic starts running and
 * Mole starts digging through PlayerStatus, and each reports an achievement. The pickup is then
 * marked off and plays its sound and a prepared particle burst. It shrinks and rises until it is
 * destroyed one second later.
 */
using UnityEngine;

public enum ItemName
{
	Electic,
	Mole,
}

public class GetItem : MonoBehaviour
{
	public ItemName item;
	public GameObject effect;
	public GameObject getEffect;
	private GameObject _getEffect;
	private bool off;
	
	void Start()
	{
		// Particle
		if (getEffect != null) {
			_getEffect = Instantiate(getEffect, transform.position, Quaternion.identity) as GameObject;	
			
			_getEffect.GetComponent<ParticleEmitter>().emit = false;
		}
	}
	
	void Update()
	{
		if (off) {
			// Cuts the scale by 10% per frame, so the shrink is faster at higher frame rates.
			transform.localScale = Vector3.Lerp(transform.localScale, Vector3.zero, 0.1f);
			transform.position = new Vector3(transform.position.x, transform.position.y+0.05f, transform.position.z);
		}
	}

	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "Player") {
			// off stops a second contact during the shrink from granting the item again.
			if (!off) {
				if (item == ItemName.Electic) {
					collider.GetComponent<PlayerStatus>().SetRunning();
					
					// Achieve Checker
					APController cc = Camera.main.GetComponent<APController>() as APController;
					cc.UpdateAchieve("Lightning Paw");	
				}else if (item == ItemName.Mole) {
					collider.GetComponent<PlayerStatus>().SetDigging();
					
					// Achieve Checker
					APController cc = Camera.main.GetComponent<APController>() as APController;
					cc.UpdateAchieve("Diggy Dog");	
				}
				if (_getEffect != null) {
					_getEffect.GetComponent<ParticleEmitter>().emit = true;
				}
				off = true;
				audio.volume = GameData.sfx;
				audio.Play();
				Destroy(gameObject, 1f);
			}
		}
	}
}
