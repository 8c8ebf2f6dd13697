using UnityEngine;

public class se_contollrer : MonoBehaviour {

	private AudioSource audio;
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		// A semax of 0 gives full volume 1; negative values lower it.
		audio.volume = 1f*(1 + allstatics.semax);
	}
}
