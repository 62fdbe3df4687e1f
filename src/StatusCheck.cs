/*
 * Polls GameController's static counters every frame and sets LEVELCOMPLETE once the current
 * level's goal is met. Levels 1 to 3 and 5 to 7 need exact num_targets and num_jars counts. Levels
 * 9, 10, 11, 13, 14 and 15 need only an exact num_jars count. Each of those also sets bonusscore
 * from the time left, while levels 4, 8 and 12 finish at timer 50 with no bonus. A level number
 * outside 1 to 15 never completes here.
 */
using UnityEngine;

public class StatusCheck : MonoBehaviour {

	void Start () {
	}
	
	/// <summary>
	/// Nothing stops these checks after a match, so while a condition holds, bonusscore is
	/// recomputed from the current timer every frame.
	/// </summary>
	void Update () {

		if (GameController.currentLevel == 1 && GameController.num_targets == 2 && GameController.num_jars == 1) {
			// The bonus is 20 per unit of time left: time_to_complete 60 and timer 45 give (60 -
			// 45) * 20 = 300. A timer past time_to_complete makes the bonus negative.
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true;


		}

		if (GameController.currentLevel == 2 && GameController.num_targets == 4 && GameController.num_jars == 1) {
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true ;
		}

		// This is a time-only goal: the level ends once timer reaches 50, whatever the target and
		// jar counts are.
		if (GameController.currentLevel == 4 && GameController.timer >= 50) {
			GameController.LEVELCOMPLETE = true;
		}


		// The counts use ==, so this holds only while num_targets is exactly 2 and num_jars
		// exactly 3 at the same moment.
		if (GameController.currentLevel == 3 && GameController.num_targets == 2 && GameController.num_jars == 3) {
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true;
		}
		
		if (GameController.currentLevel == 5 && GameController.num_targets == 2 && GameController.num_jars == 5) {
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true;
		}

		if (GameController.currentLevel == 6 && GameController.num_targets == 2 && GameController.num_jars == 6) {
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true;
		}

		if (GameController.currentLevel == 7 && GameController.num_targets == 2 && GameController.num_jars == 5) {
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true;
		}

		if (GameController.currentLevel == 8 && GameController.timer >= 50) {
			GameController.LEVELCOMPLETE = true;
		}

		// From level 9 on, count goals look only at num_jars, so hit targets do not matter.
		if (GameController.currentLevel == 9 && GameController.num_jars == 8) {
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true;
		}
		
		if (GameController.currentLevel == 10 && GameController.num_jars == 8) {
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true;
		}

		if (GameController.currentLevel == 11 && GameController.num_jars == 4) {
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true;
		}
		if (GameController.currentLevel == 12 && GameController.timer >= 50) {
			GameController.LEVELCOMPLETE = true;
		}

		if (GameController.currentLevel == 13 && GameController.num_jars == 8) {
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true;
		}

		if (GameController.currentLevel == 14 && GameController.num_jars == 10) {
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true;
		}
		if (GameController.currentLevel == 15 && GameController.num_jars == 12) {
			GameController.bonusscore = (GameController.time_to_complete-GameController.timer)*20;
			GameController.LEVELCOMPLETE = true;
		}


	}
}
