/*
 * Moves this UI element down to y -1.5 only while the flags set through PosiChanger and
 * PosiChanger2 are both true; otherwise it stays at y 1.
 */
using UnityEngine;

public class button_downer : MonoBehaviour {


	private RectTransform trans;
	private float ooo;

	private UnityEngine.RectTransformUtility re;
	// Use this for initialization
	void Start () {
	
		ooo =1f;

		trans = GetComponent<RectTransform>();
	}


	private bool ichi;
	private bool ni;
	// Update is called once per frame
	void Update () {




		// The position is rewritten every frame, so x and z stay 0.
		if(ichi==true && ni==true){
			trans.localPosition = new Vector3(0f,-1.5f,0f);
	}else{
		
			trans.localPosition = new Vector3(0f,1f,0f);		
	
		}

	}

	public void PosiChanger(bool dow){

		ichi = dow;

		}

	public void PosiChanger2(bool dow){
		
		ni = dow;
		
	}


}
