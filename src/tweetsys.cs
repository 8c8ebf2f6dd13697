/*
 * On a "t" key or tweet button release, takes a screenshot and, a second later, shares a message
 * with it that depends on the scene. The menu message depends only on the language. The game
 * message adds area, height, level and score from shared state.
 */
using UnityEngine;
using System.Collections;

public class tweetsys : MonoBehaviour {
	
	private string imagePath
	
	{
		
		get
			
		{
			
			// Points at the file written by CaptureScreenshot below, which on mobile devices is
			// saved under persistentDataPath.
			return Application.persistentDataPath + "/image.png";
			
		}
		
	}
	
	
	void Update () {
		
		
		if(Input.GetKeyUp("t")||UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("tweet")){
			
			
			StartCoroutine("Share");
			
		}
		
	}
	
	
	
	IEnumerator Share(){
		
		
		Application.CaptureScreenshot("image.png");
		
		
		
		// CaptureScreenshot writes at the end of the frame, so the wait lets the file exist before
		// it is shared.
		yield return new WaitForSeconds(1);
		
		
		if(Application.loadedLevelName == "menu"){
			Debug.Log ("menudayo");
			if(allstatics.word==1){
				SocialConnector.Share("ナゾだらけの遺跡に眠る財宝とは… \n #ルインズラン\n【iOS】https://store.example/ios\n【Android】https://store.example/android",string.Empty,imagePath);
			}else if(allstatics.word==2){
				SocialConnector.Share("What is a treasure in the ruins full of mystery ... \n #RuinsRun\n【iOS】https://store.example/ios\n【Android】https://store.example/android",string.Empty,imagePath);
			}
		}else if(Application.loadedLevelName == "game"){
			Debug.Log ("gamedayo");
			if(allstatics.word==1){
				// diff is padded to three digits and accel rounded to one decimal, so diff 2 and
				// accel 1.26 give "002" and "1.3".
				SocialConnector.Share("エリア深度:"+allstatics.diff.ToString("000")+"…"+Mathf.FloorToInt(allstatics.takasa)+"m踏破し、レベル"+(Mathf.Round(allstatics.accel*10)/10).ToString("0.0")+"まで凌いだ！\nスコア"+Mathf.Round(allstatics.score)+"#ルインズラン\n【iOS】https://store.example/ios\n【Android】https://store.example/android",string.Empty,imagePath);
				
			}else if(allstatics.word==2){
				SocialConnector.Share("areadepth:"+allstatics.diff.ToString("000")+"…"+Mathf.Round(allstatics.score)+"point!"+(Mathf.Round(allstatics.accel*10)/10).ToString("0.0")+"lv\n"+Mathf.FloorToInt(allstatics.takasa)+"\n#RuinsRun\n【iOS】https://store.example/ios\n【Android】https://store.example/android",string.Empty,imagePath);
			}
			
			
		}
		
		
		
	}
	
	
	
}
