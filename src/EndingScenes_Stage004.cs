/*
 * Plays the treasure-map ending with the guarded step machine shared by the other endings. Unlike
 * them, it starts with waitTime 0, so the first step swaps the background sprite on the object
 * "end_bg1" at once. It opens the box and shows end4_0. It then shows the map dialogue and jumps
 * from 70 to 150 for a single-space blank line, then to 1000 and 1010 for the fade and the return
 * to stage select.
 */
using UnityEngine;

public class EndingScenes_Stage004 : EndingScene {

	GameObject EventObj1=null;
	Transform EventTrf1=null;
	SpriteRenderer EventSpr1=null;
	
	Vector2 EventPos1  = Vector2.zero;
	
	Animator EventAni1=null;

	void Start () {
		updateMessageCount = 0;
		displayMessageText = string.Empty;
		clickWaitTime = 0;
		eventCount = 0;
		ThisGameGlobal.rumiaScene = 0;
		waitTime = 0;
	}

	void FixedUpdate () {

		if (!rollVisible) {
			// Repeated every step until the roll component exists, then done once.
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
		// A waitTime set with a message is counted only after that message is clicked away.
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
			EventSpr1 = Module_ThisGame.getSpriteRendererFromName("end_bg1");
			// Runs on the first physics step because Start leaves waitTime at 0.
			EventSpr1.sprite=Module_ThisGame.getSpriteFromSigle("Sprites/Ending/end_bg2");
			eventCount=1;
			break;
		case 1:
			displayMessageText = "結構暗くなっちゃったなあ……。";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount = 10;
			break;
		case 10:
			waitTime=10;
			eventCount=20;
			break;
		case 20:
			Module_ThisGame.audioSE_Play("open","SE");
			EventObj1 = Module_ThisGame.getGameObjectFromName ("Box");
			EventAni1 = EventObj1.GetComponent<Animator>();
			EventAni1.SetBool("isOpen",true);
			EventObj1 = Module_ThisGame.getGameObjectFromName ("Box_Effect");
			// Opens the box and shows its effect for 70 steps before end4_0 replaces it.
			EventObj1.SetActive(true);
			waitTime=70;
			eventCount=30;
			break;
		case 30:
			EventObj1 = Module_ThisGame.getGameObjectFromName ("Box_Effect");
			EventObj1.SetActive(false);
			EventObj1 = Module_ThisGame.getGameObjectFromName ("end4_0");
			EventObj1.SetActive(true);
			waitTime=70;
			eventCount=40;
			break;
		case 40:
			displayMessageText = "なにこれ。\u3000……地図？";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			// Sets the reading pose for the map lines.
			ThisGameGlobal.rumia_ani.SetBool("isRead",true);
			eventCount=50;
			break;
		case 50:
			displayMessageText = "「七つの海を渡って集めた財宝をここに示す。\n勇気ある者は探すといい。\u3000\u3000\u3000\u3000キャプテン\u3000コック」だって。\u3000";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=60;
			break;
		case 60:
			displayMessageText = "ええー！\u3000また宝の地図！？\u3000しかも凄い遠い所みたい……。\n";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=70;
			// The 70-step and 80-step waits here each start after their message is dismissed.
			waitTime=70;
			break;
		case 70:
			displayMessageText = "……うん。\u3000また大人になったら探しに行こうかな。\n";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=150;
			waitTime=80;
			break;
		case 150:
			// One full-width space still creates a message that must be clicked before the fade.
			displayMessageText = "\u3000";
			updateMessageCount = 10;
			eventCount=1000;
			break;
		case 1000:
			// About 22 fade steps run before the scene is unloaded.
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
