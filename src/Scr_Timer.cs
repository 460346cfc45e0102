/*
 * Counts a static time down from 60 whenever Tock is called and shows it each frame; once the time
 * falls below zero, it sends DeathClock once to the player and the enemy parent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scr_Timer : MonoBehaviour {
	public static int time;

	public Text text;

	public GameObject player;
	public GameObject enemyparent;

	private bool lockdeath;

	private void Awake() {
		text = transform.GetComponent<Text>();
		// The timer is kept across scene loads until Update finds one of the two named scenes.
		DontDestroyOnLoad(gameObject);
		time = 60;
	}

	private void Update() {
		if(time >= 0) {
			text.text = "TIME " + time;
		}

		if(time <= -1 && !lockdeath) {
			lockdeath = true;
			text.text = "AMERICAN HEALTH CARE ACT ©";
			transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
			player.SendMessage("DeathClock");
			enemyparent.SendMessage("DeathClock");
		}

		Scene currentScene = SceneManager.GetActiveScene();
		string sceneName = currentScene.name;

		if(sceneName == "S-MT_3pt5CUTSCENE2" || sceneName == "S-MT_4SCORE") {
			Destroy(this.gameObject);
		}
	}

	public void Tock() {
		time--;
		// Beeps on the last six ticks, 5 down to 0.
		if(time <= 5 && time >= 0) {
			AudioSource audio = GetComponent<AudioSource>();
			audio.Play();
		}
	}

	public void IncreaseTime()
	{
		time = time + 30;
	}
}
