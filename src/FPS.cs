using UnityEngine;

public class FPS : MonoBehaviour {

	int count;
	float time;
	
	public FPS(){}// constructor
	
	// Update is called once per frame
	void Update () {
		
		count++;
		time += Time.deltaTime;

		// Shows the frames counted in each second; subtracting 1 rather than zeroing carries over
		// any extra time.
		if (time > 1) {
			time -= 1;
			guiText.text = "FPS : " + count;
			count = 0;
		}
	}
}
