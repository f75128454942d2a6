/*
 * Drives a guard through three alert states on each physics step. FixedUpdate sets Red while the
 * "VeggieDog" object is in the field of view and not digging. After sight is lost it holds Yellow
 * for timeFromYellowToGreen seconds, then falls back to Green. State changes fire the events and
 * swap steering speeds, and movement goes to the navigation agent only once the previous request
 * has reported back through the OnNavigationRequest callbacks. StopPartol and StartPartol gate all
 * movement through stoping, and CaughtEvent, hooked to the child catch component, notifies the UI
 * only while Red.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(NavigationAgentComponent))]
public class Interaction_GuardMan : MonoBehaviour {
    
    /// <summary>
    /// Green is normal patrol, Yellow is the countdown after losing sight, and Red means the target
    /// is seen. Yellow is only reachable from Red, because _timeFYTG is non-zero only after a
    /// sighting.
    /// </summary>
    private enum AIStatus {
        Green = 0,
        Yellow = 1,
        Red = 2
    };

    public delegate void DelegateEvent();

    public event DelegateEvent ToGreen;
    public event DelegateEvent ToYellow;
    public event DelegateEvent ToRed;
    public event DelegateEvent YellowToRed;

    public GameObject[] m_patrolNodes;
    public float m_replanInterval = float.MaxValue;
    public GameObject target = null;
    
    public float timeFromYellowToGreen = 0.0f;
    /// <summary>
    /// Seconds of Yellow left; it is reloaded to timeFromYellowToGreen on every frame the target is
    /// seen.
    /// </summary>
    protected float _timeFYTG = 0.0f;

    public float m_maxSpeed = 0.0f;
    public float m_maxSpeedRed = 0.0f;

    public float m_lookSpeed = 0.0f;
    public float m_lookSpeedRed = 0.0f;

    /// <summary>
    /// Set while a single-node guard stands within one unit of its post, so Anim_Arrived is
    /// broadcast once per arrival; Yellow and Red clear it.
    /// </summary>
    public bool m_reached = false;

    public GameObject shockingEffect;

    private AIStatus aiStatus = AIStatus.Green;
    private AIStatus _prevAI = AIStatus.Green;

    private NavigationAgentComponent m_navigationAgent = null;
    /// <summary>
    /// True means no move request is pending. Awake sets it so the first Green step issues a
    /// request.
    /// </summary>
    private bool m_bNavRequestCompleted = false;
    /// <summary>
    /// The index is advanced before use, so with three nodes the goals run 1, 2, 0, 1 and so on.
    /// </summary>
    private int m_currentPatrolNodeGoalIndex = 0;

    private FieldOfView fov;

    private SteeringAgentComponent moveCom;

    public bool partolType = false;

    public Transform neck;
    public bool stoping = false;

    public GameObject ui;

    private AICatchEvent catchEvent;

    private AIAnimationControl aianimationControl;

	// Use this for initialization
	void Awake() {
        target = GameObject.Find("VeggieDog");
        m_currentPatrolNodeGoalIndex = 0;
        m_bNavRequestCompleted = true;	
        m_navigationAgent = GetComponent<NavigationAgentComponent>();
        fov = GetComponentInChildren<FieldOfView>();
        moveCom = GetComponent<SteeringAgentComponent>();

        this.moveCom.m_lookSpeed = this.m_lookSpeed;
        this.moveCom.m_maxSpeed = this.m_maxSpeed;

        // More than one node gives a looping patrol; a single node makes the guard return to and
        // hold that post.
        this.partolType = m_patrolNodes.Length > 1 ? true : false;

        ui = GameObject.Find("GamePlay UI");

        catchEvent = GetComponentInChildren<AICatchEvent>();
        // Subscribes CaughtEvent to the child's catch event; the catch only counts while Red.
        catchEvent.CaughEvent += CaughtEvent;

        StartCoroutine(updown());

        aianimationControl = gameObject.GetComponentInChildren<AIAnimationControl>();
	}
	
	void FixedUpdate () {

        if (this.fov.IsPositionInFieldOfView(target.transform.position, -2f, 2f)) {
            // While the target is digging, the state stays as it was last step and the countdown
            // is not reloaded.
            if (!GameObject.Find("VeggieDog").GetComponent<PlayerStatus>().isDigging) {
                this.aiStatus = AIStatus.Red;
                this._timeFYTG = this.timeFromYellowToGreen;
            }
        }
        else if (this._timeFYTG <= 0.0f) {
            // The decrement can overshoot below zero, so it is clamped here. For example, 0.03 s
            // left minus 0.02 s steps gives 0.01, then -0.01, and the next step turns Green.
            this._timeFYTG = 0.0f;
            this.aiStatus = AIStatus.Green;
        }
        else {
            this._timeFYTG -= Time.deltaTime;
            this.aiStatus = AIStatus.Yellow;
        }
        
        // Events and speed changes happen only on the step where the state changes, never on every
        // step.
        if (this.aiStatus != this._prevAI) {
            if (this.aiStatus == AIStatus.Green) {
                if (this.ToGreen != null) {
                    this.ToGreen();
                }
                this.moveCom.m_lookSpeed = this.m_lookSpeed;
                this.moveCom.m_maxSpeed = this.m_maxSpeed;
            }
            else if (this.aiStatus == AIStatus.Yellow) {
                // Yellow keeps the Red speeds, since it always follows Red; normal speeds return
                // only on Green.
                if (this.ToYellow != null) {
                    this.ToYellow();
                }
            }
            else if (this.aiStatus == AIStatus.Red && this._prevAI == AIStatus.Green) {
                // Red speeds and the effect above the guard's head apply only on a jump from
                // Green; Yellow to Red already runs at Red speeds.
                this.moveCom.m_lookSpeed = this.m_lookSpeedRed;
                this.moveCom.m_maxSpeed = this.m_maxSpeedRed;
                if (this.ToRed != null) {
                    this.ToRed();
                }
                
                Instantiate(this.shockingEffect, this.transform.position + new Vector3(0, 1, 0), shockingEffect.transform.rotation);
               
            }
            else if (this.aiStatus == AIStatus.Red && this._prevAI == AIStatus.Yellow) {
                if (this.YellowToRed != null) {
                    this.YellowToRed();
                }
            }
        }
        
            // While stopped, no new navigation requests are made, but the rotation flattening
            // below still runs.
            if (!stoping) {
                if (this.aiStatus == AIStatus.Green) {
                    // Without nodes a Green guard stands still; its rotation is still flattened and _prevAI recorded.
                    if (m_patrolNodes == null || m_patrolNodes.Length == 0) {
                        Debug.LogError("No patrol nodes are set");
                    }
                    else if (this.partolType) {
                        // A new goal is sent only after the previous request succeeded or failed.
                        if (m_bNavRequestCompleted) {

                            //Updated patrol goal.
                            m_currentPatrolNodeGoalIndex = (m_currentPatrolNodeGoalIndex + 1) % m_patrolNodes.Length;

                            //Get World Position of goal node.
                            Vector3 position = GetPatrolNodePosition(m_currentPatrolNodeGoalIndex);
                            //Launch Move Request using Navigation Agent.
                            m_navigationAgent.MoveToPosition(position, m_replanInterval);
                            //Not completed yet.
                            m_bNavRequestCompleted = false;
                        }
                    }
                    else {
                        if (m_bNavRequestCompleted) {
                            Vector3 position = GetPatrolNodePosition(0);
                            // The flag stays true while the guard is at its post, so this distance
                            // is rechecked every step and the guard keeps turning toward the
                            // node's forward direction.
                            if (Vector3.Distance(this.transform.position, position) <= 1.0f) {
                                if (!this.m_reached) {
                                    this.BroadcastMessage("Anim_Arrived");
                                }
                                this.m_reached = true;
                                iTween.LookUpdate(this.gameObject, m_patrolNodes[0].transform.forward, 1.0f);
                            }
                            else {
                                m_navigationAgent.MoveToPosition(position, m_replanInterval);
                                //Not completed yet.
                                m_bNavRequestCompleted = false;
                            }
                        }
                    }
                }
                else if (this.aiStatus == AIStatus.Yellow) {
                    if (m_bNavRequestCompleted) {
                        // The flag is cleared only if the agent accepted the request, so a refused
                        // request is retried on the next step.
                        if (m_navigationAgent.MoveToGameObject(this.target, m_replanInterval)) {
                            m_bNavRequestCompleted = false;
                        }
                    }
                    // Clearing this makes a later return to the post broadcast Anim_Arrived again.
                    this.m_reached = false;
                }
                else if (this.aiStatus == AIStatus.Red) {
                    if (m_bNavRequestCompleted) {
                        if (m_navigationAgent.MoveToGameObject(this.target, m_replanInterval)) {
                            m_bNavRequestCompleted = false;

                        }
                    }
                    this.m_reached = false;
                }
            }
        // The view cone takes only the neck's yaw; pitch and roll are dropped.
        fov.transform.rotation = Quaternion.Euler(0, neck.eulerAngles.y, 0);
        transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
        // Recorded last so the next step can detect a transition.
        this._prevAI = this.aiStatus;
	}
    private void CaughtEvent() {
        if (this.aiStatus == AIStatus.Red) {
            ui.SendMessage("GetCaugh");
        }
    }

    /// <summary>
    /// Raises the field of view by 0.01 for half a second, lowers it again, then restarts itself,
    /// so it repeats for as long as the coroutine runs.
    /// </summary>
    private IEnumerator updown() {
        fov.transform.position += new Vector3(0, 0.01f ,0);
        yield return new WaitForSeconds(0.5f);
        fov.transform.position -= new Vector3(0, 0.01f, 0);
        StartCoroutine(updown());
    }

    /// <summary>
    /// In the editor, draws a small sphere in the state's colour at the guard.
    /// </summary>
    void OnDrawGizmos() {
        switch (this.aiStatus) {
            case AIStatus.Green:
                Gizmos.color = new Color(0, 1, 0);
                break;
            case AIStatus.Yellow:
                Gizmos.color = Color.yellow;
                break;
            case AIStatus.Red:
                Gizmos.color = new Color(1, 0, 0);
                break;
            default:
                Gizmos.color = new Color(0, 1, 0);
                break;
        }

        Gizmos.DrawSphere(this.transform.position, 0.1f);
    }

    /// <summary>
    /// On missing nodes or a bad index it returns the guard's own position, so a move request goes
    /// nowhere.
    /// </summary>
    private Vector3 GetPatrolNodePosition(int index) {
        if (m_patrolNodes == null || m_patrolNodes.Length == 0) {
            Debug.LogError("No patrol nodes are set");
            return this.transform.position;
        }

        if (index < 0 || index >= m_patrolNodes.Length) {
            Debug.LogError("PatrolNode index out of bounds");
            return this.transform.position;
        }

        Vector3 position = m_patrolNodes[index].transform.position;

        return position;
    }
    
    //Agent's MoveRequest call this interface.
    void OnNavigationRequestSucceeded()
    {
        m_bNavRequestCompleted = true;
    }
    //Agent's MoveRequest call this interface.
    void OnNavigationRequestFailed()
    {
        // A failure also frees the flag, so the next Green or chase step simply issues a fresh
        // request.
        m_bNavRequestCompleted = true;
    }
    
    public void StopPartol() {
        stoping = true;
        moveCom.StopSteering();
        Debug.Log("Stop Partol");
    }

    /// <summary>
    /// Stops steering and plays the bush animation but leaves stoping unset, so FixedUpdate can
    /// still send requests.
    /// </summary>
    public void FoundBush() {
        moveCom.StopSteering();
        StartCoroutine(aianimationControl.FoundBushAnim());
        Debug.Log("FoundBush 1 ");
    }

    public void ArriveSpot() {
        moveCom.StopSteering();
    }

    public void StartPartol() {
        stoping = false;
        // Marks the request complete, so the next FixedUpdate issues a new move.
        OnNavigationRequestFailed();
    }
}
