/*
 * Base class for the ending cutscenes, holding shared counters and helpers that subclasses call
 * once per physics step. updateMessage shows displayMessageText after updateMessageCount counts
 * down. checkClicked lets a mouse selection clear a shown message once clickWaitTime has run out.
 * updateBGBlack raises the alpha of a black backdrop. The return methods load another scene
 * additively, then destroy the ending's objects by name. FixedUpdate and executeNextCommand are
 * empty here, and each subclass hides them with its own versions.
 */
using UnityEngine;

public class EndingScene : MonoBehaviour {
	
	
	public int updateMessageCount = 0;
	public string displayMessageText = string.Empty;

	public int clickWaitTime=0;

	public int eventCount=0;
	public bool isMessageWaiting = false;
	public int waitTime=0;

	public int bgBlackUpdateCount = 0;
	public SpriteRenderer bgBlackSpr = null; 
	public Color bgBlackColor;

	public bool rollVisible = false;

	void Start () {
		eventCount = 0;
		ThisGameGlobal.rumiaScene = 0;
	}
	
	void FixedUpdate () {
	
	}

	public void updateMessage () {

		// Zero means idle. Setting 10 makes the message appear on the tenth call, when the count
		// goes from 1 to 0.
		if (updateMessageCount == 0) {
			return;
		}
		updateMessageCount--;

		if (updateMessageCount == 0) {
			Module_ThisGame.startPowerMessageForOpening(displayMessageText,40,"MessageWindowLabel");
			isMessageWaiting=true;
		}
	}

	public void checkClicked (){
		// Clicks are ignored while the cooldown runs down. After a click the cooldown is set to 20
		// steps.
		if (clickWaitTime > 0) {
			clickWaitTime--;
			return;
		}
		if (clickWaitTime == 0) {
			if (ThisGameGlobal.isMouseSelection==true) {
				clickWaitTime=20;
				if (isMessageWaiting==true){
					// The blank text clears the window. Clearing isMessageWaiting lets the
					// subclass step machine advance.
					Module_ThisGame.startPowerMessageMuteSE(" ",120,"MessageWindowLabel");
					isMessageWaiting=false;
				}
			}
		}
	}

	public void executeNextCommand (){
		
	}

	public void setFadeOut () {
		bgBlackSpr = Module_ThisGame.getSpriteRendererFromName ("bg_black");
		// 180 steps at 0.02 each; from alpha 0 the backdrop reaches 1 after 50 steps.
		bgBlackUpdateCount = 180;
		bgBlackColor = bgBlackSpr.color;
	}

	public void updateBGBlack () {
		if (bgBlackUpdateCount == 0) {
			return;
		}

		bgBlackUpdateCount--;
		bgBlackColor.a = bgBlackColor.a + 0.02f;
		bgBlackSpr.color = bgBlackColor;
	}

	public void returnToTitle () {
		// The load is additive, so the ending objects stay until the Destroy calls below remove
		// them.
		Application.LoadLevelAdditive ("title");
		ControlRumia.resetAction ();
		ThisGameGlobal.isFaled = 0;
		
		GameObject Temp = Module_ThisGame.getGameObjectFromName ("Ending_Main Camera");
		Destroy (Temp);
		Temp = Module_ThisGame.getGameObjectFromName ("SceneEnding_Roll");
		Destroy (Temp);
		Temp = Module_ThisGame.getGameObjectFromName ("GameScene_EndingStage");
		Destroy (Temp);
	}

	public void returnToStageSelect () {
		// Same teardown as returnToTitle, except that it loads the "selectMap" scene.
		Application.LoadLevelAdditive ("selectMap");
		ControlRumia.resetAction ();
		ThisGameGlobal.isFaled = 0;
		
		GameObject Temp = Module_ThisGame.getGameObjectFromName ("Ending_Main Camera");
		Destroy (Temp);
		Temp = Module_ThisGame.getGameObjectFromName ("SceneEnding_Roll");
		Destroy (Temp);
		Temp = Module_ThisGame.getGameObjectFromName ("GameScene_EndingStage");
		Destroy (Temp);
	}
}
