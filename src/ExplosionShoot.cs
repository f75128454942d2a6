/*
 * Has two methods with no callers here: one stops the legacy particle emitter, the other destroys
 * this object after wait seconds.
 */
using UnityEngine;

public class ExplosionShoot : MonoBehaviour
{
   
    void StopEmit()
    {
        particleEmitter.emit = false;
    }

    void DestroySelf(float wait)
    {
        Destroy(gameObject,wait);
    }
}
