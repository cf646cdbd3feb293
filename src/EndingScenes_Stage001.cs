/*
 * Runs the first ending as a numbered step machine. On each physics step it hides the roll once,
 * advances the message delay and click handling, runs at most one step, then advances the fade. A
 * step runs only when no message is pending, none is waiting to be dismissed, and waitTime has run
 * out. Each case sets the next eventCount and usually a message or a wait. After the fade it
 * returns to stage select.
 */
using UnityEngine;

public class EndingScenes_Stage001 : EndingScene {

	GameObject EventObj1=null;
	Transform EventTrf1=null;
	
	Vector2 EventPos1  = Vector2.zero;
	
	Animator EventAni1=null;

	void Start () {
		updateMessageCount = 0;
		displayMessageText = string.Empty;
		clickWaitTime = 0;
		eventCount = 0;
		waitTime = 100;
		ThisGameGlobal.rumiaScene = 0;
	}
	
	void FixedUpdate () {

		// The lookup repeats every step until the component is found, then the roll is hidden only
		// once.
		if (!rollVisible) {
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
		// The guards are checked in order: pending message delay, then a shown message awaiting a
		// click, then a plain wait counted in steps.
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
			// clickWaitTime starts counting down immediately, alongside the ten-step display
			// delay.
			updateMessageCount = 10;
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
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
			// Opens the box, shows its effect, and waits 50 steps before swapping in the contents.
			EventAni1.SetBool("isOpen",true);
			EventObj1 = Module_ThisGame.getGameObjectFromName ("Box_Effect");
			EventObj1.SetActive(true);
			waitTime=50;
			eventCount=30;
			break;
		case 30:
			EventObj1 = Module_ThisGame.getGameObjectFromName ("Box_Effect");
			EventObj1.SetActive(false);
			EventObj1 = Module_ThisGame.getGameObjectFromName ("end1_1");
			EventObj1.SetActive(true);
			waitTime=30;
			eventCount=40;
			break;
		case 40:
			displayMessageText = "これは……魔法書？\nあ、それと手紙がある。";
			updateMessageCount = 10;
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			// Sets the reading pose on the global animator, which ControlRumiaDuplicate copies.
			ThisGameGlobal.rumia_ani.SetBool("isRead",true);
			eventCount=50;
			break;
		case 50:
			displayMessageText = "「ルーミアへ。\nあそんでばかりいないで、立派な魔法使いになるために勉強がんばりなさい。」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=60;
			break;
		case 60:
			EventObj1 = Module_ThisGame.getGameObjectFromName ("end1_2");
			EventObj1.SetActive(true);
			displayMessageText = "これは……おかあさんからの手紙だ。\nあちゃー……おそうじサボったのばれてたんだ。";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=70;
			break;
		case 70:
			EventObj1 = Module_ThisGame.getGameObjectFromName ("end1_2");
			EventObj1.SetActive(true);
			displayMessageText = "おかあさん怒ってるだろうなー……。\nはやく帰らなきゃ！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=80;
			break;
		case 80:
			// A line of full-width spaces blanks the window but still counts as a shown message,
			// so a click is needed before step 90 runs.
			displayMessageText = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";
			updateMessageCount = 10;
			eventCount=90;
			break;
		case 90:
			// Only about 22 fade steps, adding roughly 0.44 alpha, run before the scene is left.
			setFadeOut();
			eventCount=100;
			waitTime=20;
			break;
		case 100:
			returnToStageSelect();
			// No case handles 110, so the teardown and the load run only once.
			eventCount=110;
			break;
		}
	}
}
