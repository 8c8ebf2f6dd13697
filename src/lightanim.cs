/*
 * Pulses the light hikari between lmin and lmax and the sprite alpha between 0.5 and 1, reversing
 * direction at each bound.
 */
using UnityEngine;

public class lightanim : MonoBehaviour {


	public SpriteRenderer spr;
	public Light hikari;

	public int counter;

	[SerializeField]
	[Range(0f,8f)]
	public float lmax;

	[SerializeField]
	[Range(0f,8f)]
	public float lmin;
	public float waittime;
	private Light lig;

	public bool lightact;

	private float lp;
	private float ap;
	private float vel;
	private float avel;
	public bool act;


	// Use this for initialization
	void OnEnable () {
		// Restarting at lmin makes the first Update set act, so the pulse begins by brightening.
		ap = 0.5f;
		lp = lmin;
		lig =GetComponent<Light>();


	}
	
	// Update is called once per frame
	void Update () {


		hikari.intensity = lp;
		spr.color = new Vector4(1,1,1,ap);



		if(lp >= lmax){
			act = false;
		}else if(lp <= lmin){
			act = true;


		}


		if(act==true){

				// The last argument fixes every step to one time unit, so the pace follows the
				// frame count rather than elapsed time.
				ap=Mathf.SmoothDamp(ap,1f,ref avel,waittime,0.1f,1f);
				lp=Mathf.SmoothDamp(lp,lmax,ref vel,waittime,1f,1f);


		}else if(act==false){

			
				ap=Mathf.SmoothDamp(ap,0.5f,ref avel,waittime,0.1f,1f);
				lp=Mathf.SmoothDamp(lp,lmin,ref vel,waittime,1f,1f);
			

		}
	
	}
}
