/*
 * Sets the background music volume each frame from shared game state. mainBGM plays the clip
 * picked by diff. In the game scene its volume is full while the timer runs and drops to a fifth
 * while paused. It fades out after an "ok" release and gives way to one of the bgms sources once
 * time is up. Every level is scaled by 1 + bgmmax.
 */
using UnityEngine;

using System.Collections;


using System.Collections.Generic;



public class bgm_taminal : MonoBehaviour {

	public AudioSource mainBGM;

	public AudioSource[] bgms;

	public AudioClip[] ados;
	public AudioClip kakusei;
	public float vol;
	public float waittime;
	private float nower;

	private bool over = true;
	private bool awke = true;


	void Start(){
		acter = false;
		vol = 1f * (1f + allstatics.bgmmax);

		mainBGM.clip =ados[allstatics.diff];
		mainBGM.Play();
		
	}






	public bool acter;
	void Update(){
		if(Application.loadedLevelName == "game"){
				if(allstatics.timer > 0 && Time.timeScale > 0 && acter == false){
					// With bgmmax 0.5 this gives 1.5, and the paused level below gives 0.3.
					vol = 1f * (1f + allstatics.bgmmax);
				}else if(Time.timeScale <= 0 && acter == false){
					vol = 0.2f * (1f + allstatics.bgmmax);
					if(allstatics.timer <= 0 && allstatics.awaker){
						// awke lets the awakening track start only once per scene load.
						if(awke){
							for(int i=0;i<=0;i++){
								StartCoroutine("awakeBGM");
								awke = false;
							}
		
						
						}
						bgms[1].volume = 0.7f * (1f + allstatics.bgmmax);
						vol = 0f;
					}
					
				}else if(acter == true){
					
					// Eases toward zero over roughly one second.
					vol = Mathf.SmoothDamp(vol,0f,ref nower,1f);
					
				}else if(!allstatics.awaker){
					
					// Reached only when time is up, play is running and no fade is active; it
					// stops the main track and, once per load, plays bgms[0] after waittime.
					if(over){
						
						mainBGM.Stop();

							for(int i=0;i<=0;i++){
								StartCoroutine("overBGM");
								over = false;
								
								
							}
						
						
						
						
					}
					
				}else{


				}
				if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("ok")){
					
					acter = true;
					vol = 0.2f * (1f + allstatics.bgmmax);
				}
				
		}


		if(Application.loadedLevelName == "menu"){
			vol = 1f * (1f + allstatics.bgmmax);
		}

		mainBGM.volume = vol;

	}

	private IEnumerator overBGM(){
		while(true){
			
			yield return new WaitForSeconds(waittime);
			
			bgms[0].Play();
			StopCoroutine("overBGM");		
		}
	}


	private IEnumerator awakeBGM(){
		while(true){
			
			yield return new WaitForSeconds(0);
			
			bgms[1].Play();
			StopCoroutine("awakeBGM");		
		}

	}



}
