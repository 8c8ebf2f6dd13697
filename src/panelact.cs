/*
 * Opens the pause panel's animator on a menu or retry release while the timer runs, fills its
 * first text for the language in word, and closes it on "no".
 */
using UnityEngine;
using UnityEngine.UI;

//ポーズ開くときのやつ
public class panelact : MonoBehaviour {
	
	private Animator animator;
	
	public Text[] texs;
	
	public string[] ss;
	public string[] seng;
	
	
	// Use this for initialization
	void Start () {
		
		
		animator = GetComponent<Animator>();
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("no")){
			
			
			animator.SetBool("open",false);
			
		}
		
		
		if(allstatics.timer > 0 && UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("menu")){
			
			
			animator.SetBool("open",true);
			// A word value other than 1 or 2 leaves the text unchanged.
			if(allstatics.word==1){
				texs[0].text = ss[0];
			}else if(allstatics.word==2){
				texs[0].text = seng[0];
			}
			
			
			
		}
		
		
		// Checked after menu, so if both are released in one frame the retry text is shown.
		if(allstatics.timer > 0 && UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("retry")){
			
			
			animator.SetBool("open",true);
			if(allstatics.word==1){
				texs[0].text = ss[1];
			}else if(allstatics.word==2){
				texs[0].text = seng[1];
			}
			
			
		}
		
	}
	
}
