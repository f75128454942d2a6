/*
 * Drives the player from an on-screen analog stick. Each frame the stick direction is laid on the
 * ground plane and scaled by run or walk speed from the player status. It is then eased into the
 * rigidbody's velocity and used to turn the body. Awake finds the stick, status and camera
 * components and attaches a run particle emitter with emission off.
 */
using UnityEngine;

[AddComponentMenu("Controller/Analog Controller")]
public class AnalogController : MonoBehaviour
{
	private Vector3 moveDirection;
	
	public float RotationSpeed = 2.5f;
	
	public float gravity = 10f;
	public float walkSpeed = 1f;
	public float runSpeed = 3f;
	public float jumpSpeed = 10f;
	
	private CharacterController controller;
	private PlayerStatus status;
	private AnalogStick analog;
	private CameraController cc;
	
	public GameObject particleRun;
	private ParticleEmitter emit;
	
	private Vector3 currentVel;
	
	void Awake ()
	{
		cc = Camera.main.GetComponent(typeof(CameraController)) as CameraController;
		analog = GameObject.Find("AnalogStick").GetComponent(typeof(AnalogStick)) as AnalogStick;
		status = GetComponent(typeof(PlayerStatus)) as PlayerStatus;
		
		GameObject gameObjectParticle = Instantiate(particleRun) as GameObject;
		gameObjectParticle.transform.position = transform.position;
		gameObjectParticle.transform.rotation = Quaternion.Euler(335f,0,0);
		gameObjectParticle.transform.parent = transform;
		emit = gameObjectParticle.particleEmitter;
		emit.emit = false;
	}

	void Update() {
		
		Vector3 dir = new Vector3(analog.dir.x, 0, analog.dir.y);//2D
			
		if (status.isRunning) {
			moveDirection = dir * runSpeed;
		}else{
			moveDirection = dir * walkSpeed;
		}
				
		// Moves 30% of the remaining gap each frame, regardless of frame time: from 0 toward 3
		// gives 0.9, then 1.53.
		currentVel = Vector3.Lerp(currentVel, moveDirection, 0.3f);
		
		if (!animation.IsPlaying("Bark")) {
			rigidbody.velocity = currentVel;
		}
		
		if (dir.magnitude > 0) {
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(dir), RotationSpeed * Time.deltaTime);
		}
	}
}
