// Stand-in for the PlayMaker library: PlayMakerFSM, the component holding an object's state machine.
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
	Fsm fsm = new Fsm();

	public Fsm Fsm {
		get { return fsm; }
	}
}
