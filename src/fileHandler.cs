/*
 * Holds the player's level, score and goli flag, reads them in Awake from playerData.txt and saves
 * them only when WriteFileData or resetFileData runs; the setters change memory alone.
 */
using UnityEngine;
using System.IO;

public class fileHandler : MonoBehaviour {
	private string path;
	private float level = 1;
	private int score;
	private bool goli;

	void Awake () {
		path = Path.Combine(Application.persistentDataPath, "playerData.txt");
		if(File.Exists(path)){
			// For example, "3 0 False" gives level 3, score 0 and goli false; without a file,
			// level stays 1.
			string[] data = File.ReadAllText(path).Split(' ');
			level = float.Parse(data[0]);
			score = int.Parse(data[1]);
			goli = bool.Parse(data[2]);
		}
	}

	public float getLevel(){
		return level;
	}

	public void setPlayerLife(bool life){
		if(life){
			level++;
		}
	}

	public void setPlayerGoli(bool got){
		goli = got;
	}

	public void setPlayerScore(int points){
		score += points;
	}

	public void WriteFileData(){
		File.WriteAllText(path, level + " " + score + " " + goli);
	}

	public void resetFileData(){
		level = 1;
		score = 0;
		goli = false;
		WriteFileData();
	}
}
