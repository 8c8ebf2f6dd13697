/*
 * Sets the animator's open flag to true or false when the button named in onname or offname is
 * released.
 */
using UnityEngine;
using UnityEngine.UI;

//一つのアニメーションを動かすためのSC  名前を別々で扱いたいときにどの名前で動かしたいか打つ
public class panelmover : MonoBehaviour {
	
	private Animator animator;
	
	public string onname;
	
	public string offname;
	
	
	// Use this for initialization
	void Start () {
		
		
		animator = GetComponent<Animator>();
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp(""+onname)){
			
			
			animator.SetBool("open",true);
			
		}
		
		
		// Checked after opening, so when both names are equal a release leaves the panel closed.
		if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp(""+offname)){
			
			
			animator.SetBool("open",false);
			
		}
		
		
		
	}
	
}
