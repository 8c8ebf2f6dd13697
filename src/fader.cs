/*
 * Handles stage unlocks and scene changes for the menu and game scenes. Start unlocks stage art
 * once saved high scores reach the thresholds in unlockpt. Menu button releases either start a
 * stage or show how to unlock it. In the game scene, menu and retry need an "ok" confirmation
 * while the timer runs but act at once after it ends. Both transitions set the animator's touch
 * flag, wait one second and then load the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class fader : MonoBehaviour {


	private Animator animator;

	public GameObject panel;

	private Animator anim;
	private int acter;

	public GameObject sdt;


	public GameObject[] lockicon;
	public UnityEngine.UI.Image[] stgback;
	public float[] unlockpt;
	public GameObject tarimasen;

	public GameObject btns;

	private UnityEngine.UI.Text te;
	public string[] sss;

	public AdMobManger adm;



	// Use this for initialization
	void Start () {

		animator = GetComponent<Animator>();
		
		acter = 0;


		allstatics.dcounter=0;

	
		// Each stage has its own score: hiscore is checked against unlockpt[0], hiscore1 against
		// unlockpt[1], and hiscore2 against unlockpt[2] decides whether sdt is kept.
		if(unlockpt[0] <= allstatics.hiscore){
				Destroy(lockicon[0]);
				stgback[0].color = new Vector4(1f,1f,1f,1f);
			
		}

		if(unlockpt[1] <= allstatics.hiscore1){
			Destroy(lockicon[1]);
			stgback[1].color = new Vector4(1f,1f,1f,1f);
			
		}



		if(unlockpt[2] > allstatics.hiscore2){
		
		Destroy(sdt);
		
		
		}


		te = tarimasen.GetComponent<UnityEngine.UI.Text>();


	}

	void Notact(int i){
	
		// Writes the hint into the tarimasen template before copying it, so the copy carries the
		// text; with sss[0] "A" and unlockpt[0] 500 it reads "How to unlock", a newline, then "A
		// 500scr".
		te.text = "How to unlock\n"+sss[i]+" "+unlockpt[i]+"scr" ;
		
		var obja = Instantiate(tarimasen);
		obja.transform.SetParent(btns.transform,false);


	}
	// Update is called once per frame
	void Update () {

		if(Application.loadedLevelName == "menu"){
		
			// A locked stage fails its first check and falls through to the later branches, which
			// show the unlock hint instead of loading.
			if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("stage0")){
				
				allstatics.diff=0;

				adm.bannerView.Destroy();

				StartCoroutine("Gameact");

			}else if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("stage1") && unlockpt[0] <= allstatics.hiscore){
				
				allstatics.diff=1;

				adm.bannerView.Destroy();

				StartCoroutine("Gameact");

			}else if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("stage2") && unlockpt[1] <= allstatics.hiscore1){
				
				allstatics.diff=2;

				adm.bannerView.Destroy();

				StartCoroutine("Gameact");



			}else if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("stage1") && unlockpt[0] > allstatics.hiscore ){
				
				Notact(0);
				
			}else if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("stage2") && unlockpt[1] > allstatics.hiscore1 ){
				
				Notact(1);
				
			}


			// dcounter is cleared in Start; once it reaches 6 the menu scene is loaded again.
			if(allstatics.dcounter >= 6){
			
				StartCoroutine("Menuact");
			
			}

		}else if(Application.loadedLevelName == "game"){


			// While the timer runs, menu and retry only set acter to 1 or 2; a later "ok" confirms
			// the choice and "no" clears it.
			if(allstatics.timer > 0 && UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("menu")){
				acter = 1;
				
			}else if(allstatics.timer > 0 && UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("retry")){
				acter = 2;

			}else if(allstatics.timer <= 0 && UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("menu")){


				StartCoroutine("Menuact");
				
			}else if(allstatics.timer <= 0 && UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("retry")){
				
				StartCoroutine("Gameact");
			}





			if(acter == 1 && UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("ok")){
				
				StartCoroutine("Menuact");
			}else if(acter == 2 && UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("ok")){
				StartCoroutine("Gameact");
			}else if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("no")){
			
				acter = 0;


			}

		}
		

	}









	IEnumerator Menuact(){
		while(true){
			
			
			
			
			animator.SetBool("touch",true);
			
			
			
			// The scene loads one second after touch is set, so the animation it drives runs
			// first.
			yield return new WaitForSeconds(1);			

			SceneManager.LoadScene("menu");
			
			// Stopping by name keeps the while loop from loading the scene a second time.
			StopCoroutine("Menuact");		
		}
	}
	IEnumerator Gameact(){
		while(true){
			
			
			
			

			animator.SetBool("touch",true);

			
			yield return new WaitForSeconds(1);			
			

			SceneManager.LoadScene("game");

			StopCoroutine("Gameact");		
		}
	}

}
