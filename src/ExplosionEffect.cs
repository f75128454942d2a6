/*
 * On start, spawns a random number of Trail copies, gives each a force in a random direction, then
 * spawns one Explosion, all at this object's pose.
 */
using UnityEngine;

public class ExplosionEffect : MonoBehaviour
{
    public int MinTrail=0;
    public int MaxTrail=0;
	public float TrailForce=0;
    public GameObject Trail;
    public GameObject Explosion;

    void Start()
    {
        Explo();
    }

    void Explo()
    {
        // The int overload of Random.Range excludes MaxTrail. MinTrail 2 and MaxTrail 5 give 2 to
        // 4 trails; equal bounds give exactly MinTrail.
        int Q =Random.Range(MinTrail,MaxTrail);
     
        for (int i = 0; i < Q; i++)
        {
            GameObject InsTrail = (GameObject) Instantiate(Trail, transform.position, transform.rotation);          
            InsTrail.rigidbody.AddForce(Random.insideUnitSphere * TrailForce);        
        }
        Instantiate(Explosion, transform.position, transform.rotation);

    }

}
