/*
 * Sets the shared accel value to 1 on start, then each frame shows it as "x" plus one decimal, so
 * 1.26 shows as "x1.3".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic; //Listを使うときにいるっぽい

public class acceler : MonoBehaviour {
	
	
	public Text  tgage;
	

	float rounded;
	void Start () {

		allstatics.accel = 1f;
		
	}
	
	// Update is called once per frame
	void Update () {

		rounded =Mathf.Round(allstatics.accel*10)/10;
		
		tgage.text = "x"+rounded.ToString(".0");
		
		

		
	}

}
