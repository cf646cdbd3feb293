/*
 * Plays a scripted cutscene as a step machine driven from FixedUpdate. Each executeNextCommand
 * call runs at most one case of a switch on eventCount; that case picks the next eventCount and
 * may set waitTime to pause for that many fixed steps. Dialogue steps fill displayMessageText and
 * set updateMessageCount and clickWaitTime, and the machine stalls until those message gates
 * clear. This state is inherited from EventScene and shared with updateMessage and checkClicked.
 * Character components stored in early cases are reused by later ones, so cases must run in
 * ascending order, ending in a teardown that loads selectMap additively.
 */
using System;
using	UnityEngine;
using UnityEngine.UI;


public class EventScene_Stage002:EventScene {

	/// <summary>
	/// Filled in by the cases that spawn them (10 for Rumia and Osushi, 220 for Gonza and Nezu) and
	/// read by later cases. disposeThisScene checks each one, since any of them may still be unset.
	/// </summary>
	private EventScene_Character eventRumia;
	private EventScene_Character eventOsushi;

	private EventScene_Character eventGonza;
	private EventScene_Character eventNezu;
	/// <summary>
	/// Each name is passed as the story argument when spawning and then given to
	/// getGameObjectFromName to fetch that object, so spawn and lookup only match while they share
	/// this string.
	/// </summary>
	private String storyRumia = "RumiaEvent";
	private String storyOsushi = "OsushiEvent";
	private String storyGonza = "GonzaEvent";
	private String storyNezu = "storyNezu";

	/// <summary>
	/// Balloon icon stored in case 150; case 160 destroys it, and disposeThisScene destroys it only
	/// if it still exists.
	/// </summary>
	private GameObject gObjAnimationIcon;



	// Use this for initialization
	void Start () {
		// Resets the step state so the machine starts at case 0. With waitTime at 100, calls 1 to
		// 100 only count down (100 to 0), and case 0 runs on the 101st fixed step.
		updateMessageCount = 0;
		displayMessageText = string.Empty; 
		clickWaitTime = 0;
		eventCount = 0;
		waitTime = 100;
	
		ThisGameGlobal.rumiaScene = 0;

		Module_ThisGame.createScenarioBGObject (
			new Vector3(-2.45f,0.3f,0), "tree1",
			"Sprites/Ending/scene_obj1",10,100,new Vector3(),"Prefabs/SceneBGObject"
			);
		
		Module_ThisGame.createScenarioBGObject (
			new Vector3(1.5f,0,0f), "tree2",
			"Sprites/Ending/scene_obj1",30,100,new Vector3(),"Prefabs/SceneBGObject"
			);		
	}

	/// <summary>
	/// updateMessage and checkClicked run first, so executeNextCommand sees this step's message
	/// state before deciding whether to advance.
	/// </summary>
	void FixedUpdate () {
		updateMessage ();
		checkClicked ();
		executeNextCommand ();
	}

	/// <summary>
	/// Returns early while a message is still showing (updateMessageCount above zero) or awaiting a
	/// click (isMessageWaiting). Only after both clear does waitTime count down, one per call. So a
	/// waitTime set together with a message is a pause after that message, not during it.
	/// </summary>
	public void executeNextCommand() {
		if (updateMessageCount>0){
			return;
		}	
		if (isMessageWaiting){
			return;
		}
		if (waitTime>0){
			waitTime--;
			return;
		}
		Debug.Log("event :" + eventCount);

		switch (eventCount){
		// Cases that set no waitTime, like this one, let the next case run on the very next fixed
		// step.
		case 0:
			Module_ThisGame.audioBGM_Play("07_sanpo",0.3f);
			eventCount = 10;
			break;

		case 10:
			// The spawn must come before the lookup that follows, because the component is fetched
			// by the story name just passed in.
			Module_ThisGame.createScenarioEventCharacter(
				new Vector3(-1.4f, 0.4f, 0),     // pos  
				new Vector3(2,2,2),             // scale
				storyRumia,                    // story.
				0,                            // CharacterID.
				0,
				"Prefabs/EventScene_Character");
			
			eventRumia = Module_ThisGame.getGameObjectFromName(storyRumia).GetComponent<EventScene_Character>();
			eventRumia.setAnimation("isSit");
			eventRumia.setOrderInLayer(101);
			
	
			Module_ThisGame.createScenarioEventCharacter(
				new Vector3(-0.88f, 0.2f, -1.0f),     // pos  
				new Vector3(2,2,2),             // scale
				storyOsushi,                    // story.
				2,                            // CharacterID.
				0,
				"Prefabs/EventScene_Character");   
			
			eventOsushi = Module_ThisGame.getGameObjectFromName(storyOsushi).GetComponent<EventScene_Character>();
			eventOsushi.setOrderInLayer(20);
			eventOsushi.setOrderInLayer(102);
			
			eventCount = 20;
			waitTime = 60;

			break;

		case 20:
		

			// Dialogue pattern used by every talking step: set the text, derive clickWaitTime from
			// it, and set updateMessageCount to 10. That blocks executeNextCommand until the
			// message gates clear; then the waitTime of 20 runs before case 30.
			displayMessageText =  "ふー……。　やっと追いついたー。";
		
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount = 30;
		
	
			waitTime = 20;


			break;


		case 30:

			// The walk starts in the same step as the next line of dialogue, so it plays while the
			// text is shown.
			eventOsushi.moveEventObject (new Vector2(0.1f,0),1,true,true,"isWalk");

			
			displayMessageText = "こんな遠くまで一体どうしたの？";
		
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 40;
		
			
			waitTime = 70;
			
			break;

		case 40:			

			// The direction is set before the move, so the walk starts already facing that way.
			// Case 50 sets it back to 0 after the 100-step wait.
			eventOsushi.setDirection(1);
			eventOsushi.moveEventObject (new Vector2(1.2f,0),1,true,true,"isWalk");

			eventCount = 50;
		
			
			waitTime = 100;
			
			break;

		case 50:			
			eventOsushi.setDirection(0);
			eventCount =60;        
			waitTime = 10; 
			break;


		case 60:			
			// An animation flag set with setAnimation is cleared with resetAnimation before a
			// different one is set. Here isSit is cleared before isNoAnime, and case 100 clears
			// isNoAnime in turn.
			eventRumia.resetAnimation("isSit");
			eventRumia.setAnimation("isNoAnime");

			eventOsushi.setAnimation("isExamine");

			eventCount =70;        
			break;
			
		case 70:
			

			displayMessageText = "なあに、そこに何かあるの？";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 80;       
			
			break;

		case 80:			
			eventOsushi.resetAnimation("isExamine");
			
			eventCount  = 90;
			waitTime = 30;
			break;
			
		case 90:			
			
			eventOsushi.setAnimation("isBark");
			
			displayMessageText = "ワン！";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 100;
			
			break;

		case 100:			
			
			eventRumia.moveEventObject (new Vector2(0.5f,0),1,true,true,"isWalk");
			
			eventRumia.resetAnimation("isNoAnime");
			eventCount  = 110;
			waitTime = 30;
			break;

		case 110:			
			
			eventRumia.setAnimation("isSit");
			eventCount  = 120;
			waitTime = 30;
			
			break;

		case 120:			
			
			displayMessageText = "はいはいー。　ここほれワンワンね。";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 130;
			
			break;

		case 130:			
			eventOsushi.resetAnimation("isBark");
			
			displayMessageText = "一体何があるのかなー";
		
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 140;
			
			break;
			
			
		case 140:			


			displayMessageText = "…………。";
		
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 150;
			
			
			break;

			

		case 150:			
			eventRumia.resetAnimation("isSit");
			eventRumia.setAnimation("isSuprise");

			Module_ThisGame.audioSE_Play("b_062","SE");
			// The icon name icon1 is the lookup key on the next line. Keeping the reference lets
			// case 160 and disposeThisScene remove it.
			Module_ThisGame.createAnimationIcon(new Vector3(-0.14f,0.42f,0),"Prefabs/Balloon_test","icon1", 0);	
			gObjAnimationIcon=Module_ThisGame.getGameObjectFromName("icon1");


			displayMessageText = "…………あったーー！";
		
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 160;
			
			break;

		case 160:			
			
			UnityEngine.Object.Destroy(gObjAnimationIcon);

			eventRumia.resetAnimation("isSuprise");
			eventRumia.setAnimation("isRead");

			displayMessageText = "………もしかして、これって遺跡の地図？　それに石版もある！";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 170;
			break;
				
		case 170:			
			displayMessageText = "………うん、間違いない！";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 180;
			break;


		case 180:			
			
			eventRumia.resetAnimation("isRead");
			eventRumia.setAnimation("isBattleWait");

			displayMessageText = "たからものがありそう！　さっそく行ってみよー";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 190;
			break;

		case 190:			
			displayMessageText = "たのしみだねー！";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;

			// Both characters start walking away while this last line is shown. Their waitTime of
			// 50 only begins after the message clears.
			eventRumia.resetAnimation("isBattleWait");
			eventRumia.moveEventObject (new Vector2(7.5f,0),4,true,true,"isWalk");
			eventOsushi.setDirection(1);
			eventOsushi.moveEventObject (new Vector2(7.2f,0),4,true,true,"isWalk");

			waitTime = 50;
		
			eventCount = 200;
			break;

		case 200:			

			eventCount = 201;
			// The volume drops to 0.05 ten steps before the fade-out; case 210 sets it back to 0.3
			// right after starting the next track.
			Module_ThisGame.setBGMVolume(0.05f);
			waitTime = 10;
			break;
			
		case 201:

			eventRumia.setFadeout();
			eventOsushi.setFadeout();
		
			waitTime = 10;
			eventCount = 210;

			break;

		case 210:
			
			Module_ThisGame.audioBGM_Play("debu",0.3f);
			Module_ThisGame.setBGMVolume(0.3f);
			eventCount = 220;
			waitTime = 50;
			
			break;

		case 220:
			
			// The second half starts here. Gonza and Nezu are spawned to the left and start
			// walking in the same step, and waitTime 100 gives the walk time before Gonza turns in
			// case 230.
			Module_ThisGame.createScenarioEventCharacter(
				new Vector3(-5f, 0.5f, 0),     // pos  
				new Vector3(2,2,2),             // scale
				storyGonza,                    // story.
				4,                            // CharacterID.
				0,
				"Prefabs/EventScene_Character");
			
			eventGonza = Module_ThisGame.getGameObjectFromName(storyGonza).GetComponent<EventScene_Character>();
			eventGonza.setDirection(1);
			eventGonza.setOrderInLayer(101);
			eventGonza.moveEventObject (new Vector2(4,0),4,true,true,"isWalk");

			Module_ThisGame.createScenarioEventCharacter(
				new Vector3(-5.9f, 0.4f, 0),     // pos  
				new Vector3(2,2,2),             // scale
				storyNezu,                    // story.
				5,                            // CharacterID.
				0,
				"Prefabs/EventScene_Character");
			
			eventNezu = Module_ThisGame.getGameObjectFromName(storyNezu).GetComponent<EventScene_Character>();
			eventNezu.moveEventObject (new Vector2(4,0),4,true,true,"isWalk");
			
			eventNezu.setOrderInLayer(102);
			
			eventCount = 230;
			waitTime = 100;
			
			break;

		case 230:	
			
			eventGonza.setDirection(0);
			eventCount = 240;
			waitTime = 10;
			break;
		
		
		case 240:			
			displayMessageText = "ゴンザ「おい、ねず吉。　今の話聞いたか？」";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 250;
			break;

		case 250:			
			displayMessageText = "ねず吉「はい、おやぶん！　オイラしかと聞いたでやんす！」";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 260;
			break;

		case 260:			
			displayMessageText = "ねず吉「おたからっす！　遺跡におたからがあるでやんす！」";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 270;
			break;

		case 270:			
			displayMessageText = "ゴンザ「あの子がおたからを手に入れる時にぶんどっちまおう！」";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 280;
			break;
			
		case 280:			
			displayMessageText = "ねず吉「さっすがおやぶん！　ワルでやんす！」";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 290;
			break;

		case 290:			
			displayMessageText = "ゴンザ「そうと決まればいくぜ！　ねず吉！」";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 300;

			// Gonza leaves during his own line, and Nezu follows one message later in case 300, so
			// they exit staggered.
			eventGonza.setDirection(1);
			eventGonza.moveEventObject (new Vector2(10,0),4,true,true,"isWalk");	
			
			break;
			
		case 300:	
			displayMessageText = "ねず吉「はい、おやぶん！」";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 310;

			eventNezu.moveEventObject (new Vector2(10,0),4,true,true,"isWalk");	
		
			waitTime = 60;
			break;

		case 310:	
			eventGonza.setFadeout();
			eventNezu.setFadeout();
			waitTime = 60;
			eventCount = 1000;
			break;


		case 1000:
			
			// Fades, tears down and loads selectMap in one step. eventCount then moves to 2150,
			// which matches no case, so no case runs again.
			Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
			
			disposeThisScene();
			waitTime = 10;
			eventCount = 2150;
			// An additive load keeps the current scene's objects. That is why disposeThisScene
			// must first remove the objects named SceneEvent and Title_Main Camera.
			Application.LoadLevelAdditive("selectMap");
			break;
		}
	}

	/// <summary>
	/// Fades out whichever characters exist and destroys the icon, then destroys the objects named
	/// SceneEvent and Title_Main Camera. The if checks use Unity's object-to-bool conversion, which
	/// is false for null or destroyed objects. So a call before case 220 skips the unspawned Gonza
	/// and Nezu.
	/// </summary>
	public void disposeThisScene()
	{
		if(eventOsushi){eventOsushi.setFadeout();}
		if(eventRumia){eventRumia.setFadeout();}
		if(eventGonza){eventGonza.setFadeout();}
		if(eventNezu){eventNezu.setFadeout();}
		if(gObjAnimationIcon){UnityEngine.Object.Destroy(gObjAnimationIcon);}


		GameObject gObj ;
		gObj = Module_ThisGame.getGameObjectFromName("SceneEvent");
		UnityEngine.Object.Destroy(gObj);
		
		gObj = Module_ThisGame.getGameObjectFromName("Title_Main Camera");
		UnityEngine.Object.Destroy(gObj);
	}

	/// <summary>
	/// Public form of the case 1000 teardown. It sets eventCount to 2000, which no case handles, so
	/// executeNextCommand advances no further after the wait.
	/// </summary>
	public void endScene()
	{
		Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
		disposeThisScene();
		waitTime = 10;
		eventCount = 2000;

		Application.LoadLevelAdditive("selectMap");
	}
}
