/*
 * Drives menu and in-game button actions. It finds the save-data handler on the object named "Main
 * Camera" and uses the stored level number to choose which scene to load. It also controls
 * pausing, Everyplay recording and an optional child ad component. Start calls getFileHandler
 * before getLevelName because getLevelName reads aFile without looking it up. Pausing sets the
 * time scale to zero and spawns a pause prefab, and play_Play sets the time scale back to one.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	/// <summary>
	/// Filled lazily by getFileHandler; loadApllicationLevel and getLevelName rely on an earlier
	/// lookup having set it.
	/// </summary>
	private fileHandler aFile;
	// Use this for initialization
	void Start () {
		getFileHandler();
		checkNloadFullAd();
		Everyplay.StartRecording();
		Everyplay.SetMetadata("GameName", "Mario");
		Everyplay.SetMetadata("mylevel", getLevelName());


	}

	void getFileHandler () {
		if(!aFile){
			GameObject fHObj = GameObject.Find("Main Camera");
			aFile =  fHObj.transform.GetComponent<fileHandler>();
		}
	}

	// Update is called once per frame
	void Update () {
	}

	void menu_PlayClick(){
		loadApllicationLevel();
	}

	void menu_resetClick(){
		getFileHandler();
		aFile.resetFileData();
		Application.LoadLevel("Menu");
	}

	void play_MainMenu(){
		Time.timeScale = 1f;
		Everyplay.StopRecording();
		Application.LoadLevel("Menu");
	}

	void play_ShareFailVideo(){
		PlayPass_ShareVideo();
	}

	void Play_Restart(){
		// Unpauses and resumes recording first, then reloads the scene for the stored level.
		play_Play();
		loadApllicationLevel();
	}

	void PlayPass_RestartLevel(){
		loadApllicationLevel();
	}

	void PlayPass_NextLevel(){
		getFileHandler();
		aFile.setPlayerLife(true);
		// The restored life is written out before the scene load begins.
		aFile.WriteFileData();
		loadApllicationLevel();
	}

	void PlayPass_MainMenu(){
		Everyplay.StopRecording();
		Application.LoadLevel("Menu");
	}

	void rateMeClick(){
		Application.OpenURL("market://details?id=com.velsavo.SuperJumper");
	}

	void PlayPass_ShareVideo(){
		Everyplay.ShowSharingModal();
	}

	void loadApllicationLevel(){
		Application.LoadLevel(getLevelName());
	}

	void play_Play(){
		Time.timeScale = 1f;				
		// Removes the object holding this script once time is running again.
		Destroy(gameObject);
		Everyplay.ResumeRecording();
	}

	public void showPause(){
		// A second call while already paused does nothing, so only one pause prefab is spawned.
		if(Time.timeScale!=0){
			Everyplay.PauseRecording();
			Time.timeScale = 0;
			GameObject centerObj = GameObject.Find("Main Camera");
			// Puts the prefab one unit above the camera centre, at z 0.
			Vector3 pos = new Vector3(centerObj.transform.position.x,centerObj.transform.position.y+1,0);
			Object loadElement = Resources.Load("Prefebs/Pause Scene",typeof(GameObject));
			Instantiate(loadElement,pos,Quaternion.identity);
			

		}
	}

	void checkNloadFullAd(){
		AdMobPlugin ad = gameObject.GetComponentInChildren<AdMobPlugin>();
		if(ad != null){
			ad.Show();
		}
	}

	void closeAd(){
		AdMobPlugin ad = gameObject.GetComponentInChildren<AdMobPlugin>();
		if(ad != null){
			ad.Hide();
		}
	}

	private string getLevelName(){
		float levelNo;
		// Example: a stored level of 3 returns "level3", while 0, 19 or 2.5 fall through to
		// "Menu".
		levelNo = aFile.getLevel();
		if(levelNo == 1){
			return "level1";
		}else if(levelNo == 2){
			return "level2";
		}else if(levelNo == 3){
			return "level3";
		}else if(levelNo == 4){
			return "level4";
		}else if(levelNo == 5){
			return "level5";
		}else if(levelNo == 6){
			return "level6";
		}else if(levelNo == 7){
			return "level7";
		}else if(levelNo == 8){
			return "level8";
		}else if(levelNo == 9){
			return "level9";
		}else if(levelNo == 10){
			return "level10";
		}else if(levelNo == 11){
			return "level11";
		}else if(levelNo == 12){
			return "level12";
		}else if(levelNo == 13){
			return "level13";
		}else if(levelNo == 14){
			return "level14";
		}else if(levelNo == 15){
			return "level15";
		}else if(levelNo == 16){
			return "level16";
		}else if(levelNo == 17){
			return "level17";
		}else if(levelNo == 18){
			return "level18";
		}else{
			return "Menu";
		}
	}
}
