/*
 * Plays a fixed cutscene as a tick-driven state machine. FixedUpdate runs one pass per physics
 * tick, and executeNextCommand runs at most one numbered step of its switch, keyed on eventCount.
 * Each step sets the next eventCount and a waitTime delay. Steps stall while a message is updating
 * or waiting for a click, so dialogue gates the script. Characters and props are created by name
 * through Module_ThisGame, then fetched by that same name, and the cached EventScene_Character
 * components are driven by later steps and by disposeThisScene. Once endScene arms fadeoutCount,
 * FixedUpdate only runs the fadeOutThisScene countdown, which fades, loads the next level
 * additively and disposes this scene.
 */
using UnityEngine;

public class EventScene_Stage006 : EventScene {
	/// <summary>
	/// Cached character components, each filled right after its object is created by name; later
	/// steps and disposeThisScene act through these references, and some are reassigned when a
	/// character is created again.
	/// </summary>
	private EventScene_Character eventRumia;
	private EventScene_Character eventOsushi;
	private EventScene_Character eventGonza;
	private EventScene_Character eventNezu;
	private EventScene_Character eventFlush;
	private EventScene_Character eventKuma;
	private EventScene_Character eventBuapi;
	private EventScene_Character eventBuapies1;
	private EventScene_Character eventBuapies2;
	private EventScene_Character eventBuapies3;
	private EventScene_Character eventBox;
	/// <summary>
	/// Counts passes through step 280 so the random-facing loop runs a fixed number of times; it is
	/// never reset.
	/// </summary>
	private int loopCountA;
	/// <summary>
	/// Ticks left in the closing fade-out; while it is above zero, FixedUpdate skips all normal
	/// script processing.
	/// </summary>
	private int fadeoutCount;
	/// <summary>
	/// Holds the balloon icon created in step 450 so step 460, or disposeThisScene if that never
	/// ran, can destroy it.
	/// </summary>
	GameObject gObjAnimationIcon;
	/// <summary>
	/// Each name is both the object name given at creation and the key later passed to
	/// getGameObjectFromName, so it must match between the two calls.
	/// </summary>
	private string storyRumia = "RumiaEvent";
	private string storyOsushi = "OsushiEvent";
	private string storyGonza = "GonzaEvent";
	private string storyNezu = "storyNezu";
	private string storyFlush = "FlushEvent";
	private string storyKuma = "KumaEvent";
	private string storyBunapi = "BunapiEvent";
	private string storyBunapies1 = "BunapiEvents1";
	private string storyBunapies2 = "BunapiEvents2";
	private string storyBunapies3 = "BunapiEvents3";
	private string storyBox = "BoxEvent";
	/// <summary>
	/// Names for the three ruin-wall objects created in step 170; step 310 swaps the left one's
	/// sprite by this name and step 370 destroys all three.
	/// </summary>
	private string nameWallLeft = "wallName1";
	private string nameWallRight = "wall2";
	private string nameWallCentor = "wallAAA";
	/// <summary>
	/// Background objects for the island scene, created in step 380 and destroyed in step 410.
	/// </summary>
	private string nameIsland = "IslandEvent";
	private string nameShower = "ShowerEvent";

	// Use this for initialization
	void Start () {
		updateMessageCount = 0;
		displayMessageText = string.Empty;
		clickWaitTime = 0;
		eventCount = 0;
		//コマンド間隔
		//60フレーム＝1秒
		waitTime = 100;
		ThisGameGlobal.rumiaScene = 0;
		// The script starts at step 170, after the 100-tick waitTime set above has counted down,
		// so the first scene setup comes roughly 101 ticks after Start.
		eventCount = 170;
	}

	/// <summary>
	/// One script tick: message display and click handling come before executeNextCommand, so a
	/// message started this tick is already counted when the step gate checks it.
	/// </summary>
	void FixedUpdate () {
		// Worked example: endScene sets 61, so the first call here decrements to 60 before
		// fadeOutThisScene sees it; when it reaches 0, normal ticking resumes with eventCount
		// 2000, which matches no case.
		if (fadeoutCount > 0)
		{
			fadeoutCount--;
			fadeOutThisScene();
			return;
		}
		updateMessage();
		checkClicked();
		executeNextCommand();
	}

	/// <summary>
	/// Runs a single step when all gates are clear; each case must set eventCount itself, either by
	/// incrementing it or by jumping to the next multiple of ten, or the same step repeats on the
	/// next pass.
	/// </summary>
	public void executeNextCommand()
	{
		// A step that set updateMessageCount or started a click wait blocks the script here until
		// both clear, so a dialogue line always finishes before the next step runs.
		if (updateMessageCount > 0)
		{
			return;
		}

		if (isMessageWaiting)
		{
			return;
		}

		// Delay countdown: a step that sets waitTime = 20 is followed by 20 idle passes before the
		// next case executes.
		if (waitTime > 0)
		{
			waitTime--;
			return;
		}

		Debug.Log("event :" + eventCount);
		// Step numbers are sparse; gaps only matter in that every jump target must exist as a
		// case, otherwise the script stops on a value the switch ignores.
		switch(eventCount)
		{
		// bgm:chiisanagakutai
		// 遺跡の壁を3つ並べる
		case 170:
			Module_ThisGame.audioBGM_Play("chiisanagakutai",0.3f);
			// The walls are created under fixed names so steps 310 and 370 can find them again.
			Module_ThisGame.createScenarioBGObject(new Vector3(-2.75f,-0.3f,0f),nameWallLeft,"Sprites/Stage/scene_obj7_1",
				110,101,new Vector3(1f,1f,0f));
			//Sprites/Stage/scene_obj8
			Module_ThisGame.createScenarioBGObject(new Vector3(2.75f,-0.3f,0f),nameWallRight,"Sprites/Stage/scene_obj8",
				110,102,new Vector3(1f,1f,0f));
			Module_ThisGame.createScenarioBGObject(new Vector3(0f,-0.3f,0f),nameWallCentor,"Sprites/Stage/scene_obj9",
				200,103,new Vector3(1f,1f,0f));
			waitTime = 10;
			eventCount = 180;
			break;
		case 180:
			// Creation returns nothing here, so each character is fetched back by name to get its
			// EventScene_Character for later steps.
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-3.6f,0.1f,0f),new Vector3(2f,2f,2f),
				storyRumia,0,0);
			eventRumia = Module_ThisGame.getGameObjectFromName(storyRumia).GetComponent<EventScene_Character>();
			eventRumia.setOrderInLayer(122);

			Module_ThisGame.createScenarioEventCharacter(new Vector3(-1.9f,-0.3f,-1f),new Vector3(2f,2f,2f),
				storyOsushi,2,1);
			eventOsushi = Module_ThisGame.getGameObjectFromName(storyOsushi).GetComponent<EventScene_Character>();
			eventOsushi.setOrderInLayer(20);
			eventOsushi.setDirection(1);
			eventOsushi.setOrderInLayer(123);
			eventCount++;
			waitTime = 10;
			break;
		case 181:
			// Both walks start in the same step and run during the 180-tick wait that follows.
			eventRumia.moveEventObject(new Vector2(3f,0f),
				3,true,true,"isWalk");
			eventOsushi.moveEventObject(new Vector2(2.5f,0f),
				3,true,true,"isWalk");
			eventCount++;
			waitTime = 180;
			break;
		case 182:
			displayMessageText = "宝の山だーーー！";
			// clickWaitTime is derived from the text by calcDisplayTime and is set alongside
			// updateMessageCount = 10 in each dialogue step.
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventOsushi.setDirection(0);
			eventCount++;
			waitTime = 10;
			break;
		case 183:
			eventRumia.resetAnimation("isWait");
			displayMessageText = "ついにやったね、ここまで来た甲斐があったよ！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount++;
			waitTime = 10;
			break;
		// bgmストップ
		case 184:
			// Passing "NONE" as the track is how this script silences the music; steps 223 and 360
			// do the same.
			Module_ThisGame.audioBGM_Play("NONE",0.3f);			
			displayMessageText = "ちょっとまったあぁぁぁーーーー！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount++;
			waitTime = 10;
			break;
		case 185:
			displayMessageText = "待つでやんす！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount++;
			waitTime = 10;
			break;
		case 186:
			eventRumia.setDirection(1);
			waitTime = 20;
			// Jumping from 186 to 190 starts the next block of step numbers after a 20-tick pause.
			eventCount = 190;
			break;
		case 190:
			Module_ThisGame.audioBGM_Play("debu",0.3f);
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-5.9f,0.4f,0f),new Vector3(2f,2f,2f),
				storyGonza,4,0);
			eventGonza = Module_ThisGame.getGameObjectFromName(storyGonza).GetComponent<EventScene_Character>();
			eventGonza.setOrderInLayer(120);
			eventGonza.setDirection(1);
			// Gonza and Nezu are created offscreen to the left and walk 5 units right together
			// during the 160-tick wait.
			eventGonza.moveEventObject(new Vector2(5f,0f),
				5,true,true,"isWalk");

			Module_ThisGame.createScenarioEventCharacter(new Vector3(-6.4f,0.2f,0f),new Vector3(2f,2f,2f),
				storyNezu,5,1);
			eventNezu = Module_ThisGame.getGameObjectFromName(storyNezu).GetComponent<EventScene_Character>();
			eventNezu.setOrderInLayer(121);
			eventNezu.moveEventObject(new Vector2(5f,0f),
				5,true,true,"isWalk");
			waitTime = 160;
			eventCount = 200;
			break;
		case 200:
			eventRumia.setDirection(0);
			eventGonza.moveEventObject(new Vector2(1.2f,0.6f),
				5,true,true,"isWalk");
			eventNezu.moveEventObject(new Vector2(1f,0.8f),
				5,true,true,"isWalk");
			waitTime = 50;
			eventCount = 210;
			break;
		case 210:
			eventGonza.setDirection(0);
			waitTime = 10;
			eventCount = 220;
			break;
		case 220:
			// Steps 220 and 230 move Gonza up 0.6 and then back down 0.6 with the two flags false,
			// giving a hop with no net displacement.
			eventGonza.moveEventObject(new Vector2(0f,0.6f),
				6,false,false,"isWalk");
			waitTime = 20;
			eventCount = 230;
			break;
		case 230:
			eventGonza.moveEventObject(new Vector2(0f,-0.6f),
				6,false,false,"isWalk");
			displayMessageText = "お宝はゴンザ様がいただくぜ！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			waitTime = 20;
			eventCount = 240;
			break;
		case 240:
			displayMessageText = "はやいもの勝ちでやんす！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventNezu.moveEventObject(new Vector2(1f,0f),
				6,true,true,"isWalk");
			waitTime = 20;
			eventCount = 250;
			break;
		case 250:
			eventNezu.setDirection(1);
			// Step 250 sets no waitTime, so 251 runs on the next free pass; 251 only redirects to
			// 260, adding one pass of delay.
			eventCount++;
			break;
		case 251:
			eventCount = 260;
			break;
		// ＢＧＭストップ
		// 朽ちていく遺跡
		case 260:
			Module_ThisGame.audioBGM_Play("NONE",0.3f);
			Module_ThisGame.createScenarioEventCharacter(new Vector3(0f,1.5f,0f),new Vector3(1f,1f,1f),
				storyFlush,8,0);
			eventFlush = Module_ThisGame.getGameObjectFromName(storyFlush).GetComponent<EventScene_Character>();
			eventFlush.setOrderInLayer(120);
			waitTime = 60;
			eventCount = 270;
			break;
		case 270:
			displayMessageText = "な、なんだ！　なにが起きたんだ！？";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			// The camera shake begun here keeps running until step 390 calls resetShake.
			CameraUpdate.setShake(1,1);
			// No waitTime is set, so step 280 begins as soon as the message gate clears.
			eventCount = 280;
			break;
		case 280:
			// Random.Range with integer bounds excludes the maximum, so each character faces 0 or
			// 1 at random.
			eventRumia.setDirection(UnityEngine.Random.Range(0,2));
			eventOsushi.setDirection(UnityEngine.Random.Range(0,2));
			eventGonza.setDirection(UnityEngine.Random.Range(0,2));
			eventNezu.setDirection(UnityEngine.Random.Range(0,2));
			waitTime = 20;
			loopCountA++;
			// loopCountA goes 1, 2, 3 with the step repeating every 20 ticks; on the fourth pass
			// it is 4, the message appears and the script moves to 290, so the facings are
			// randomized four times.
			if (loopCountA > 3)
			{
				displayMessageText = "たいへん、遺跡が崩れるよ！";
				clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
				updateMessageCount = 10;
				eventCount = 290;
			}
			break;
		case 290:
			Module_ThisGame.audioBGM_Play("05_kisya",0.3f);
			displayMessageText = "このままだとパンケーキみたいになっちゃうでやんす！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventNezu.setDirection(0);
			eventGonza.setDirection(1);
			eventNezu.moveEventObject(new Vector2(1f,-0.9f),
				5,true,true,"isWalk");
			eventGonza.moveEventObject(new Vector2(1f,-0.9f),
				5,true,true,"isWalk");
			waitTime = 30;
			eventCount = 300;
			break;
		case 300:
			eventNezu.setDirection(1);
			eventGonza.setDirection(0);
			waitTime = 10;
			eventCount = 310;
			break;
		case 310:
			displayMessageText = "！";
			updateMessageCount = 10;
			// Replaces the left wall's sprite in place by looking up its renderer by name, without
			// recreating the object.
			Module_ThisGame.getGameObjectFromName(nameWallLeft).GetComponent<SpriteRenderer>().sprite = 
				Module_ThisGame.getSpriteFromSigle("Sprites/Stage/scene_obj7_2");

			waitTime = 30;
			eventCount = 320;
			break;
		case 320:
			eventRumia.setDirection(1);
			eventOsushi.setDirection(0);
			displayMessageText = "あ、くまさん！　助けに来てくれたの！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-2.7f,0.2f,0f),new Vector3(2f,2f,1f),
				storyKuma,9,0);
			eventKuma = Module_ThisGame.getGameObjectFromName(storyKuma).GetComponent<EventScene_Character>();
			eventKuma.setDirection(1);
			eventKuma.setOrderInLayer(120);

			Module_ThisGame.createScenarioEventCharacter(new Vector3(-3.4f,0.4f,0f),new Vector3(2f,2f,1f),
				storyBunapi,1,0);
			eventBuapi = Module_ThisGame.getGameObjectFromName(storyBunapi).GetComponent<EventScene_Character>();
			eventBuapi.setDirection(1);
			eventBuapi.setOrderInLayer(119);
			eventCount = 330;
			break;
		case 330:
			eventRumia.moveEventObject(new Vector2(-10f,0f),
				4,true,true,"isWalk");
			eventOsushi.moveEventObject(new Vector2(-10f,0f),
				4,true,true,"isWalk");
			eventCount = 340;
			waitTime = 120;
			break;
		case 340:			
			eventNezu.moveEventObject(new Vector2(-10f,0f),
				6,true,true,"isWalk");
			eventGonza.moveEventObject(new Vector2(-10f,0f),
				6,true,true,"isWalk");			
			waitTime = 40;
			eventCount = 350;
			break;
		case 350:
			eventKuma.setDirection(0);
			eventBuapi.setDirection(0);
			eventBuapi.moveEventObject(new Vector2(-10f,0f),
				6,true,true,"isWalk");
			eventKuma.moveEventObject(new Vector2(-10f,0f),
				6,true,true,"isWalk");
			waitTime = 140;
			eventCount = 360;
			break;
		case 360:
			Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
			waitTime = 10;
			eventCount = 370;
			break;
		case 370:
			// Every character used so far is faded out under the black overlay made in step 360,
			// and the walls are destroyed in the same step.
			eventRumia.setFadeout();
			eventOsushi.setFadeout();
			eventGonza.setFadeout();
			eventBuapi.setFadeout();
			eventNezu.setFadeout();
			eventKuma.setFadeout();
			eventFlush.setFadeout();
			Object.Destroy(Module_ThisGame.getGameObjectFromName(nameWallLeft));
			Object.Destroy(Module_ThisGame.getGameObjectFromName(nameWallCentor));
			Object.Destroy(Module_ThisGame.getGameObjectFromName(nameWallRight));
			waitTime = 10;
			eventCount = 380;
			break;
		case 380:
			//Sprites/Opening/scene_bg3
			Module_ThisGame.getGameObjectFromName("op_bg").GetComponent<SpriteRenderer>().sprite = 
				Module_ThisGame.getSpriteFromSigle("Sprites/Opening/scene_bg3");
			// The scene's background object "op_bg" gets a new sprite here and again in step 410,
			// rather than being replaced.
			Module_ThisGame.createScenarioBGObject(new Vector3(0f,-0.5f,0f),nameIsland,"Sprites/Stage/scene_obj10",
				110,101,new Vector3(1f,1f,0f));
			Module_ThisGame.createScenarioBGObject(new Vector3(-0.15f,0.7f,0f),nameShower,"Sprites/Stage/scene_obj11",
				201,111,new Vector3(1f,1f,0f));
			eventCount = 390;
			waitTime = 120;
			break;
		// 豪雨
		// 場面転換
		case 390:
			Module_ThisGame.audioBGM_Play("NONE",0.3f);
			// Stops the shake started in step 270 before the rain begins.
			CameraUpdate.resetShake();
			// The rain object is named "rainObject" so disposeThisScene can find and destroy it;
			// no step in the script removes it.
			Module_ThisGame.createPrefabs(new Vector3(0f,5f,0f),"Prefabs/particle_rain","rainObject");
			eventCount = 400;
			waitTime = 220;
			break;
		case 400:
			Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
			waitTime = 25;
			eventCount = 410;
			break;
		case 410:
			//Sprites/Opening/scene_bg1
			Module_ThisGame.getGameObjectFromName("op_bg").GetComponent<SpriteRenderer>().sprite = 
				Module_ThisGame.getSpriteFromSigle("Sprites/Opening/scene_bg1");
			Object.Destroy(Module_ThisGame.getGameObjectFromName(nameIsland));
			Object.Destroy(Module_ThisGame.getGameObjectFromName(nameShower));

			waitTime = 20;
			eventCount = 420;
			break;
		case 420:
			Module_ThisGame.audioBGM_Play("hurubitamelody",0.3f);
			Module_ThisGame.getSpriteRendererFromName("scene_mask1").sprite = 
				Module_ThisGame.getSpriteFromSigle("Sprites/Stage/scene_mask1");
			Module_ThisGame.createScenarioBGObject(new Vector3(-1.2f,0f,0f),"tree1","Sprites/Ending/scene_obj4",
				10,10,new Vector3(1f,1f,1f));
			Module_ThisGame.createScenarioBGObject(new Vector3(2.8f,-0.2f,0f),"cave","Sprites/Ending/scene_obj5",
				10,10,new Vector3(1f,1f,1f));
			SpriteRenderer render = Module_ThisGame.getGameObjectFromName("cave").GetComponent<SpriteRenderer>();
			// The cave's sortingOrder is raised to 11 so it draws in front of renderers at lower
			// orders in the same sorting layer.
			render.sortingOrder = 11;

			Module_ThisGame.createScenarioEventCharacter(new Vector3(-0.8f,0.1f,0f),new Vector3(2f,2f,2f),
				storyBunapies1,1,0);
			eventBuapies1 = Module_ThisGame.getGameObjectFromName(storyBunapies1).GetComponent<EventScene_Character>();
			eventBuapies1.setOrderInLayer(122);
			eventBuapies1.setDirection(1);
			// All three use "isRotate" here; step 443 switches the first one to "isWaveHand", and
			// step 475 switches it back.
			eventBuapies1.setAnimation("isRotate");

			Module_ThisGame.createScenarioEventCharacter(new Vector3(-1.8f,0.1f,0f),new Vector3(2f,2f,2f),
				storyBunapies2,1,0);
			eventBuapies2 = Module_ThisGame.getGameObjectFromName(storyBunapies2).
				GetComponent<EventScene_Character>();
			eventBuapies2.setOrderInLayer(122);
			eventBuapies2.setDirection(1);
			eventBuapies2.setAnimation("isRotate");

			Module_ThisGame.createScenarioEventCharacter(new Vector3(-2.8f,0.1f,0f),new Vector3(2f,2f,2f),
				storyBunapies3,1,0);
			eventBuapies3 = Module_ThisGame.getGameObjectFromName(storyBunapies3).
				GetComponent<EventScene_Character>();
			eventBuapies3.setOrderInLayer(122);
			eventBuapies3.setAnimation("isRotate");
			eventBuapies3.setDirection(0);
			eventCount = 430;
			waitTime = 120;
			break;
		case 430:
			Module_ThisGame.createScenarioEventCharacter(new Vector3(3.7f,0.2f,0f),new Vector3(2f,2f,1f),
				storyRumia,0,0);
			// Rumia and Osushi are created again under the same names as before, and the cached
			// fields now point to these new components.
			eventRumia = Module_ThisGame.getGameObjectFromName(storyRumia).GetComponent<EventScene_Character>();
			eventRumia.setDirection(1);
			eventRumia.setOrderInLayer(120);
			eventRumia.moveEventObject(new Vector2(-3f,0f),5,
				true,true,"isWalk");

			Module_ThisGame.createScenarioEventCharacter(new Vector3(4.2f,-0.2f,0f),new Vector3(2f,2f,1f),
				storyOsushi,2,0);
			eventOsushi = Module_ThisGame.getGameObjectFromName(storyOsushi).GetComponent<EventScene_Character>();
			eventOsushi.setDirection(0);
			eventOsushi.setOrderInLayer(122);
			eventOsushi.moveEventObject(new Vector2(-3f,0f),5,
				true,true,"isWalk");
			waitTime = 120;
			eventCount++;
			break;
		case 431:
			displayMessageText = "あの遺跡は地下の水を吹き出すための仕掛けだったんだね。";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount = 440;
			break;
		case 440:
			eventBuapies1.resetAnimation("isRotate");
			eventBuapies1.setAnimation("isWaveHand");
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-0.2f,-0.2f,0f),new Vector3(2f,2f,1f),
				storyBox,10,0);
			eventBox = Module_ThisGame.getGameObjectFromName(storyBox).GetComponent<EventScene_Character>();
			eventBox.setDirection(1);
			eventBox.setOrderInLayer(120);
			eventCount++;
			waitTime = 60;
			break;
		case 441:
			displayMessageText = "雨を降らせたお礼にくれるの？　ありがと！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventRumia.moveEventObject(new Vector2(-0.3f,-0.3f),2,
				true,true,"isWalk");
			waitTime = 40;
			eventCount = 450;
			break;
		case 450:
			// The icon is created by name and fetched into gObjAnimationIcon so it can be
			// destroyed later by reference.
			Module_ThisGame.createAnimationIcon(
				new Vector3(-0.14f,0.42f,0),"Prefabs/Balloon_test","icon1",1);
			gObjAnimationIcon = Module_ThisGame.getGameObjectFromName("icon1");
			displayMessageText = "中身は……あっ、首輪だ！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventBox.setAnimation("isOpen");
			eventCount = 460;
			waitTime = 60;
			break;
		case 460:
			// Destroying the icon here means disposeThisScene's check on gObjAnimationIcon will be
			// false later, because a destroyed Unity object converts to false.
			Object.Destroy(gObjAnimationIcon);
			eventBuapies1.setAnimation("isRotate");
			eventBuapies1.resetAnimation("isWaveHand");
			eventBuapies1.moveEventObject(new Vector2(-10f,0f),2,
				false,true,"isWalk");
			eventBuapies2.moveEventObject(new Vector2(-10f,0f),2,
				false,true,"isWalk");
			eventBuapies3.moveEventObject(new Vector2(-10f,0f),2,
				false,true,"isWalk");
			eventCount = 470;
			waitTime = 30;
			break;
		case 470:
			displayMessageText = "よいしょっと……うん、似合ってるよ！　いいものもらったね！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventRumia.setDirection(0);
			eventOsushi.moveEventObject(new Vector2(-0.3f,0f),1,
				true,true,"isWalk");
			eventOsushi.setAnimation("isNeckWait");
			eventCount++;
			waitTime = 30;
			break;
		case 471:
			displayMessageText = "よしっ、そろそろ帰ろっか。\nおかあさんに怒られなければ良いけど……。";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventRumia.setDirection(0);
			eventCount = 480;
			waitTime = 30;
			break;
		case 480:
			Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
			waitTime = 25;
			eventCount = 490;
			break;
		case 490:
			Object.Destroy(Module_ThisGame.getGameObjectFromName("tree1"));
			// Steps 512 and 513 move Gonza up 0.5 and then down 0.5, with an 18-tick and then a
			// 12-tick wait, giving a jump that ends where it started.
			Object.Destroy(Module_ThisGame.getGameObjectFromName("cave"));
			eventRumia.setFadeout();
			eventOsushi.setFadeout();
			eventBuapies1.setFadeout();
			eventBuapies2.setFadeout();
			eventBuapies3.setFadeout();
			eventBox.setFadeout();
			waitTime = 20;
			eventCount = 500;
			break;
		case 500:
			Module_ThisGame.createScenarioEventCharacter(new Vector3(0.8f,0.4f,0f),new Vector3(2f,2f,2f),
				storyGonza,4,0);
			eventGonza = Module_ThisGame.getGameObjectFromName(storyGonza).GetComponent<EventScene_Character>();
			eventGonza.setOrderInLayer(120);
			eventGonza.setDirection(0);

			Module_ThisGame.createScenarioEventCharacter(new Vector3(-0.9f,0.4f,0f),new Vector3(2f,2f,2f),
				storyNezu,5,1);
			eventNezu = Module_ThisGame.getGameObjectFromName(storyNezu).GetComponent<EventScene_Character>();
			eventNezu.setOrderInLayer(121);
			eventNezu.setDirection(0);
			waitTime = 40;
			eventCount = 510;
			break;
		case 510:
			displayMessageText = "あーあ……。\nけっきょく、お宝は手に入らずだったなー……。　骨折り損だー。";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			waitTime = 40;
			eventCount++;
			break;
		case 511:
			displayMessageText = "そうでやんすね、おやぶん。\nオイラは金貨1枚くすねてきただけでやんす。";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			waitTime = 40;
			eventCount++;
			break;
		case 512:
			eventGonza.moveEventObject(new Vector2(0f,0.5f),10,
				false,true,"isWalk");
			waitTime = 18;
			eventCount++;
			break;
		case 513:
			eventGonza.moveEventObject(new Vector2(0f,-0.5f),10,
				false,true,"isWalk");
			waitTime = 12;
			eventCount++;
			break;
		case 514:
			displayMessageText = "なにっ、でかしたぞねず吉！　今晩はごちそうだー！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			waitTime = 40;
			eventCount = 530;
			break;
		case 530:
			displayMessageText = "よーし、チーズフォンデュにするぞー！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount = 540;
			waitTime = 10;
			eventGonza.setDirection(1);
			eventGonza.moveEventObject(new Vector2(10f,0f),5,
				true,true,"isWalk");
			break;
		case 540:
			displayMessageText = "オイラどんぐりも欲しいでやんす！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventNezu.moveEventObject(new Vector2(10f,0f),5,
				true,true,"isWalk");
			eventCount = 550;
			waitTime = 120;
			break;
		case 550:
			// Hands control to the fade-out countdown; this case never advances eventCount itself.
			endScene();
			break;
		}
	}

	public void disposeThisScene()
	{
		// Each check uses UnityEngine.Object's bool conversion, which is false for a field never
		// assigned and for a destroyed object, so this runs no matter how far the script got.
		if (eventOsushi)
		{
			eventOsushi.setFadeout();
		}
		if (eventRumia)
		{
			eventRumia.setFadeout();
		}
		if (eventGonza)
		{
			eventGonza.setFadeout();
		}
		if (eventNezu)
		{
			eventNezu.setFadeout();
		}
		if (eventFlush)
		{
			eventFlush.setFadeout();
		}
		if (eventKuma)
		{
			eventKuma.setFadeout();
		}
		if (eventBuapi)
		{
			eventBuapi.setFadeout();
		}
		if (eventBuapies1)
		{
			eventBuapies1.setFadeout();
		}
		if (eventBuapies2)
		{
			eventBuapies2.setFadeout();
		}
		if (eventBuapies3)
		{
			eventBuapies3.setFadeout();
		}
		if (eventBox)
		{
			eventBox.setFadeout();
		}
		if (gObjAnimationIcon)
		{
			Object.Destroy(gObjAnimationIcon);
		}
		// 雨のPrefabsを消す
		GameObject gObjRain = Module_ThisGame.getGameObjectFromName("rainObject");
		// Same bool check: the rain object exists only if step 390 ran, so a missing one is
		// skipped.
		if (gObjRain)
		{
			Object.Destroy(gObjRain);
		}
		//EventSceneオブジェクトを破壊して終了
		GameObject gObj = Module_ThisGame.getGameObjectFromName("SceneEvent");
		// This is the last step of teardown, after every character fade and icon removal above has
		// been issued.
		Object.Destroy(gObj);
		//エピローグから帰ってきた場合の処理
		gObj = Module_ThisGame.getGameObjectFromName("Title_Main Camera");
		Object.Destroy(gObj);
	}

	public void	endScene()
	{
		//次のシーンへ
		fadeoutCount = 61;
		// eventCount 2000 matches no case, so after the fade-out ends the switch does nothing on
		// each pass.
		waitTime = 10;
		eventCount = 2000;
	}

	public void fadeOutThisScene()
	{
		// fadeoutCount runs from 60 down to 0, so the overlay appears on the first countdown tick,
		// the ending level loads at 12, and disposal happens at 10, two ticks later.
		switch(fadeoutCount)
		{
		case 60:
			Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
			break;
		// エピローグへ
		case 12:
			// Loading additively keeps this scene's objects alive, so the ending is already loaded
			// before disposeThisScene removes them at 10.
			Application.LoadLevelAdditive("storyEnding");
			break;
		case 10:
			// Called only from here, once, because fadeoutCount passes 10 just once per countdown.
			disposeThisScene();
			break;
		}
	}

}
