/*
 * Spawns count copies of the respawn template at random spots near this transform and moves each
 * by direction every frame. A cloud that passes left of outzone on x gets a new random spot and
 * size. The move is per frame and not scaled by Time.deltaTime, so the drift speed follows the
 * frame rate.
 */
using UnityEngine;
using System.Collections.Generic;

public class Cloud : MonoBehaviour 
{
	public int count;
	
	public List<GameObject> clouds;
	public GameObject respawn;
	
	public float range = 0.1f;
	public float size = 0.5f;
	public Transform outzone;
	public Vector3 direction = new Vector3(-0.01f, 0, 0);
	
	private void Start () 
	{
		for(int i = 0; i < count; i++)
		{
			GameObject cloud = Instantiate(respawn, respawn.transform.position, respawn.transform.rotation) as GameObject;
			cloud.transform.position = Initial();
			cloud.transform.localScale = Size();
			clouds.Add(cloud);
		}
	}

	private void Update () 
	{
		for(int i = 0; i < clouds.Count; i++)
		{
			clouds[i].transform.position += direction;
			if(clouds[i].transform.position.x < outzone.position.x)
			{
				clouds[i].transform.position = Initial();
				clouds[i].transform.localScale = Size();
			}
		}
	}
	
	private Vector3 Initial()
	{
		// The offset from this transform is 0 to 0.2 on x, -range to range on y and ±0.05 on z.
		return transform.position + new Vector3(Random.Range(0, 0.2f), Random.Range(-range, range), Random.Range(-0.05f, 0.05f));
	}
	
	private Vector3 Size()
	{
		// One random value is added to x and y alike, so with size 0.5 and a template scale of
		// (1,1,1) the result ranges from (0.5,0.5,1) to (1.5,1.5,1).
		float temp = Random.Range(-size, size);
		return respawn.transform.localScale + new Vector3(temp, temp, 0);
	}
}
