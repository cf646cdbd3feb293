/*
 * Plays a cutscene with the same fixed-step machine as EventScene_Stage002. executeNextCommand
 * runs one switch case per call once the message gates and waitTime are clear, and each case sets
 * the next eventCount. The first part spawns and walks Rumia and Osushi, adds the eventFlush
 * object and fades it out two steps later, then fades both characters away. The second part spawns
 * Gonza and Nezu for a dialogue and fades them out. References stored at spawn time are reused by
 * later cases, so cases must run in ascending order.
 */
using System;
using	UnityEngine;
using UnityEngine.UI;


public class EventScene_Stage003:EventScene {

	/// <summary>
	/// Filled in by the cases that spawn them (10, 40 and 100) and read by later cases.
	/// disposeThisScene checks each one, since some may still be unset when it runs.
	/// </summary>
	private EventScene_Character eventRumia;
	private EventScene_Character eventOsushi;
	private EventScene_Character eventHukidashi;

	private EventScene_Character eventGonza;
	private EventScene_Character eventNezu;
	private EventScene_Character eventFlush;
	private String storyRumia = "RumiaEvent";
	private String storyOsushi = "OsushiEvent";
	private String storyGonza = "GonzaEvent";
	private String storyNezu = "storyNezu";
	private String storyFlush = "FlushEvent";


	// Use this for initialization
	void Start () {
		// Resets the inherited step state. A waitTime of 100 holds case 0 back for 100 fixed
		// steps.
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
			new Vector3(1.30f,0,0f), "tree2",
			"Sprites/Ending/scene_obj1",30,100,new Vector3(),"Prefabs/SceneBGObject"
			);		
	}
	
	/// <summary>
	/// Message handling and the click check run before the step machine, so a message started this
	/// step blocks advancing until its gates clear.
	/// </summary>
	void FixedUpdate () {
		updateMessage ();
		checkClicked ();
		executeNextCommand ();
	}
	

	/// <summary>
	/// Returns without advancing while a message is showing or awaiting a click. Only after both
	/// clear does waitTime count down, one per call, and at zero the case for eventCount runs once.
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
		case 0:
			Module_ThisGame.audioBGM_Play("07_sanpo",0.3f);
			eventCount = 10;
			break;
			
		case 10:
			Module_ThisGame.createScenarioEventCharacter(
				new Vector3(-3F, 0.4f, 0),     // pos  
				new Vector3(2,2,2),             // scale
				storyRumia,                    // story.
				0,                            // CharacterID.
				0,
				"Prefabs/EventScene_Character");
			
			eventRumia = Module_ThisGame.getGameObjectFromName(storyRumia).GetComponent<EventScene_Character>();
			eventRumia.moveEventObject (new Vector2(2,0),1,true,true,"isWalk");
			eventRumia.setOrderInLayer(101);
			
			Module_ThisGame.createScenarioEventCharacter(
				new Vector3(-2f, 0.1f, -1.0f),     // pos  
				new Vector3(2,2,2),             // scale
				storyOsushi,                    // story.
				2,                            // CharacterID.
				1,
				"Prefabs/EventScene_Character");   
			
			eventOsushi = Module_ThisGame.getGameObjectFromName(storyOsushi).GetComponent<EventScene_Character>();
			eventOsushi.setOrderInLayer(20);
			eventOsushi.setDirection(1);
			// Both characters start the same 2-unit walk in this step, and waitTime 100 lets it
			// play out before the first line.
			eventOsushi.moveEventObject (new Vector2(2,0),1,true,true,"isWalk");
			eventOsushi.setOrderInLayer(102);
			
			eventCount = 20;
			waitTime = 100;
			
			break;
			
		case 20:
			displayMessageText =  "ずいぶん暗くなっちゃったねー。";

			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount = 30;
			
			
			waitTime = 20;
			
			
			break;

			
		case 30:
			displayMessageText = "あっ、待って！";
			// Osushi turns before the text shows, so the turn is visible during the line.
			eventOsushi.setDirection(0);
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount = 40;
			
			
			waitTime = 50;
			
			break;

		case 40:
			displayMessageText = "ほら、石版が光ってきてる！";
			eventRumia.setAnimation("isReadStonePlane");
			// eventFlush is spawned at a smaller scale with a higher order value (120) than either
			// character (101 and 102). It is faded out in case 60.
			Module_ThisGame.createScenarioEventCharacter(
				new Vector3(-0.8f, 0.3f, 0),     // pos  
				new Vector3(1.2f,1.2f,1),             // scale
				storyFlush,                    // story.
				8, 0,
				"Prefabs/EventScene_Character");   
			
			eventFlush = Module_ThisGame.getGameObjectFromName(storyFlush).GetComponent<EventScene_Character>();
			eventFlush.setOrderInLayer(120);
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount = 50;
			waitTime = 20;
			break;

		case 50:
			displayMessageText = "ワンワン！";
			eventOsushi.setAnimation("isBark");
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount = 60;
			waitTime = 10;
			break;

		case 60:
			eventFlush.setFadeout();
			displayMessageText = "遺跡に近づいてきてるね！　もうすこしがんばろう！";
			// Clears the isReadStonePlane flag set in case 40 before Rumia starts walking.
			eventRumia.resetAnimation("isReadStonePlane");
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			
			eventRumia.resetAnimation("isRead");
			eventOsushi.resetAnimation("isBark");
			
			// Rumia leaves during this line, and Osushi follows in case 70 ten steps after it
			// clears. The waitTime of 120 there covers the walk before both fade in case 80.
			eventRumia.moveEventObject (new Vector2(8,0),4,true,true,"isWalk");
			eventCount = 70;
			waitTime = 10;

			break;
			
		case 70:
			
			eventOsushi.setDirection(1);
			eventOsushi.moveEventObject (new Vector2(8,0),4,true,true,"isWalk");
			eventCount = 80;
			waitTime = 120;
			
			break;

		case 80:
			eventOsushi.setFadeout();
			eventRumia.setFadeout();

			eventCount = 90;
			waitTime = 30;
			break;

		case 90:
			
			// The new track starts after the fade. No waitTime is set, so case 100 runs on the
			// next step.
			Module_ThisGame.audioBGM_Play("debu",0.3f);
			eventCount = 100;
			break;

		
		case 100:
			
			Module_ThisGame.createScenarioEventCharacter(
				new Vector3(-5.9f, 0.5f, 0),     // pos  
				new Vector3(2,2,2),             // scale
				storyGonza,                    // story.
				4,                            // CharacterID.
				0,
				"Prefabs/EventScene_Character");
			
			eventGonza = Module_ThisGame.getGameObjectFromName(storyGonza).GetComponent<EventScene_Character>();
			eventGonza.setDirection(1);
			eventGonza.moveEventObject (new Vector2(4,0),3,true,true,"isWalk");
			
			eventGonza.setOrderInLayer(101);

			Module_ThisGame.createScenarioEventCharacter(
				new Vector3(-5f, 0.1f, 0),     // pos  
				new Vector3(2,2,2),             // scale
				storyNezu,                    // story.
				5,                            // CharacterID.
				0,
				"Prefabs/EventScene_Character");
			
			eventNezu = Module_ThisGame.getGameObjectFromName(storyNezu).GetComponent<EventScene_Character>();
			eventNezu.moveEventObject (new Vector2(4,0),3,true,true,"isWalk");
			
			eventNezu.setOrderInLayer(102);
			
			eventCount = 110;
			waitTime = 120;
			
			break;
			
		case 110:	
			eventGonza.setAnimation("isPanic");
			displayMessageText = "ゴンザ「ふぅ……。　ずいぶんと遠くまで来ちまったな。」";
			eventGonza.setAnimation("isPanic");
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 120;
			waitTime = 30;
			break;


		case 120:
			eventNezu.setDirection(1);
			displayMessageText = "ねず吉「おやぶん！　おたからのためでやんす！\nがんばるでやんす！」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 130;
			break;


		case 130:
			eventGonza.resetAnimation("isPanic");
			displayMessageText = "ゴンザ「そうだな！　おたから見つけてゴンザ軍団を結成するぞー！」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 140;
			break;


		case 140:
			eventNezu.setDirection(0);
			// Gonza walks off during Nezu's line, and Nezu follows in case 150 during Gonza's
			// reply, so they leave one message apart.
			eventGonza.moveEventObject (new Vector2(7,0),5,true,true,"isWalk");	
			displayMessageText = "ねず吉「おやぶん！　ついていくでやんす！」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 150;
			break;

		case 150:
			eventNezu.moveEventObject (new Vector2(7,0),5,true,true,"isWalk");	
			displayMessageText = "ゴンザ「おう！　軍団を結成したらねず吉をNo2にしてやるからな！」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			eventCount = 160;
			break;
			
			
		case 160:			
			displayMessageText = "ねず吉「No2……！　なんだかかっこいいでやんす！」";
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2 );
			updateMessageCount = 10;
			// This waitTime runs only after the last line clears, giving the walk 100 steps before
			// both fade in case 170.
			waitTime = 100;		
			eventCount = 170;		
			break;

		case 170:
			eventGonza.setFadeout();
			eventNezu.setFadeout();
			
			eventCount = 1000;
			waitTime = 100;		
			break;


		case 1000:
			// An additive load keeps the current scene, so disposeThisScene removes the objects
			// named SceneEvent and Title_Main Camera before selectMap appears.
			Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
			
			disposeThisScene();
			
			waitTime = 10;
			// No case handles 1001, so the fade, the teardown and the load run only once.
			eventCount = 1001;
			Application.LoadLevelAdditive("selectMap");
			break;
		}
	}
	
	/// <summary>
	/// Fades out each character whose reference passes Unity's null-or-destroyed check, so
	/// characters not yet spawned are skipped. It then destroys the objects named SceneEvent and
	/// Title_Main Camera.
	/// </summary>
	public void disposeThisScene()
	{
		if(eventOsushi){eventOsushi.setFadeout();}
		if(eventRumia){eventRumia.setFadeout();}
		if(eventGonza){eventGonza.setFadeout();}
		if(eventNezu){eventNezu.setFadeout();}
		if(eventFlush){eventFlush.setFadeout();}
		
		
		GameObject gObj ;
		gObj = Module_ThisGame.getGameObjectFromName("SceneEvent");
		UnityEngine.Object.Destroy(gObj);
		
		gObj = Module_ThisGame.getGameObjectFromName("Title_Main Camera");
		UnityEngine.Object.Destroy(gObj);
	}
	
	/// <summary>
	/// Public form of the case 1000 teardown. It sets eventCount to 2000, a value no case handles.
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
