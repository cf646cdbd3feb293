/*
 * Plays the chestnut ending with the same step machine and guards as the first ending. It adds
 * pose changes on the global animator that switch one flag off before turning the next one on. The
 * numbering jumps from 110 to 1000 for the fade and exit.
 */
using UnityEngine;

public class EndingScenes_Stage002 : EndingScene {

	GameObject EventObj1=null;
	Transform EventTrf1=null;
	
	Vector2 EventPos1  = Vector2.zero;
	
	Animator EventAni1=null;

	// Use this for initialization
	void Start () {
		updateMessageCount = 0;
		displayMessageText = string.Empty;
		clickWaitTime = 0;
		eventCount = 0;
		ThisGameGlobal.rumiaScene = 0;
		waitTime = 100;
	}

	void FixedUpdate () {

		if (!rollVisible) {
			// Repeated every step until the roll component is found, then only once.
			EndingRollUpdate ERU = Module_ThisGame.getGameObjectFromName ("SceneEnding_Roll").GetComponent<EndingRollUpdate>();
			if (ERU) {
				ERU.imvisibleRolls ();
				rollVisible = true;
			}
		}

		updateMessage ();
		checkClicked ();
		executeNextCommand ();
		updateBGBlack ();
	}
	public new void executeNextCommand () {
		// The guards run in order, so a waitTime set together with a message only starts counting
		// after that message is dismissed.
		if (updateMessageCount > 0) {
			return;
		}
		if (isMessageWaiting == true) {
			return;
		}
		if (waitTime > 0) {
			waitTime--;
			return;
		}
		Debug.Log ("ending :"+eventCount);
		switch (eventCount) {
		case 0:
			displayMessageText = "宝箱の中には何が入っているのかな？";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount=10;
			eventCount=10;
			break;
		case 10:
			waitTime=10;
			eventCount=20;
			break;
		case 20:
			Module_ThisGame.audioSE_Play("open","SE");
			EventObj1 = Module_ThisGame.getGameObjectFromName ("Box");
			EventAni1 = EventObj1.GetComponent<Animator>();
			// Opens the box and waits 80 steps before the effect is swapped for end2_1.
			EventAni1.SetBool("isOpen",true);
			EventObj1 = Module_ThisGame.getGameObjectFromName ("Box_Effect");
			EventObj1.SetActive(true);
			waitTime=80;
			eventCount=30;
			break;
		case 30:
			EventObj1 = Module_ThisGame.getGameObjectFromName ("Box_Effect");
			EventObj1.SetActive(false);
			EventObj1 = Module_ThisGame.getGameObjectFromName ("end2_1");
			EventObj1.SetActive(true);
			waitTime=60;
			eventCount=40;
			break;
		case 40:
			displayMessageText = "これは……手紙？";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			// Turns on the reading pose for the letter lines that follow.
			ThisGameGlobal.rumia_ani.SetBool("isRead",true);
			eventCount=50;
			break;
		case 50:
			displayMessageText = "「ルーミアへ。\n栗ごはんにするから拾ってきてね」……だって。";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=60;
			break;
		case 60:
			EventObj1 = Module_ThisGame.getGameObjectFromName ("end2_2");
			EventObj1.SetActive(true);
			// This step shows no message, so step 70 runs on the very next physics step.
			ThisGameGlobal.rumia_ani.SetBool("isRead",false);
			ThisGameGlobal.rumia_ani.SetBool("isKuriHit",true);
			eventCount=70;

			break;
		case 70:
			displayMessageText = "…いたっ！　いたたた……！！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=80;
			// The 100-step wait only starts after the message is clicked away, and it delays the
			// switch to the picking pose.
			waitTime=100;
			break;
		case 80:
			// Clearing isKuriHit before setting isPick keeps only one of these pose flags on.
			ThisGameGlobal.rumia_ani.SetBool("isKuriHit",false);
			ThisGameGlobal.rumia_ani.SetBool("isPick",true);
			eventCount=90;
			break;
		case 90:
			displayMessageText = "これって……栗だ！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=100;
			break;
		case 100:
			displayMessageText = "……なんだかおつかいになっちゃったなー。\nでも、栗ご飯たのしみ！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=110;
			break;
		case 110:
			// Full-width spaces blank the window, but a click is still required before the fade
			// step.
			displayMessageText = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 ";
			updateMessageCount = 10;
			eventCount=1000;
			break;
		case 1000:
			// The fade gets about 22 steps before returnToStageSelect unloads the ending.
			setFadeOut();
			eventCount=1010;
			waitTime=20;
			break;
		case 1010:

			returnToStageSelect();
			// No case handles 1020, so the teardown and the load run only once.
			eventCount=1020;

			break;
		}
	}
	
	
}
