/*
 * Shows the remaining timer as text and as an image fill against 15 + eng; when clrcng is set it
 * also tints the image as time runs low.
 */
using UnityEngine;

using UnityEngine.UI;

using UnityEngine.SceneManagement;



public class lifetime : MonoBehaviour {

	

	

	public Text  tgage;

	float rounded;

	public Image ima;



	float enemax;
	public bool clrcng;
	public float f;
	public float d;
	public float g;

	// Use this for initialization

	void Start () {

		enemax = 15f + allstatics.eng;


		g =1f;

		

	}

	// Update is called once per frame

	void Update () {

		rounded =Mathf.Round(allstatics.timer*100)/100;



		if(adsact.kokoku == 0){

			// Rounded to hundredths and zero-padded, so 5.1 shows as "05.10s".
			tgage.text = rounded.ToString("00.00")+ "s";

		}else if(adsact.kokoku == 3){

			tgage.text = "charge..";

		}else if(adsact.kokoku == 1 || adsact.kokoku == 2){

			tgage.text = "error";

		}
		
		ima.fillAmount = allstatics.timer / enemax;



		if(clrcng){
			if(allstatics.timer <= 5f){
				
				f = allstatics.timer /5f;
				
				d +=(2f)*Time.deltaTime;
				
				
				g = 0f;
				
				// At 5 s or less, red rises and the other channels fall by 2 per second, reaching
				// full red in half a second; g is zeroed so a later rise above 5 s fades back from
				// red.
				ima.color = new Vector4((d),1f-(d),1f-(d),1f);
				
			}else{
				
				
				
				ima.color= new Vector4(1f-(g),(g),(g),1f);
				
				g+=(2f)*Time.deltaTime;
				
				
				d=0f;
			}
		}



	}

	

}
