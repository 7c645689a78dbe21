using UnityEngine;
using System.Collections;


public class GameManager : MonoBehaviour{
	
	public Material nighMaterial;
	public static GameManager instance;
	
	public GUISkin guiSkin;
	public Vector2 timePos;
	public Vector2 scorePos;
	public Vector2 sessionPos;
	public int fontSize;
	
	private GameObject FootBall;
	public Vector3 ballPos,ballRot;
	
	public int count;
	private int countLimit;
	
	private bool startTA;
	private string score,highScore,preScore,levels;
	private int currentMod;
	
	private GameObject targetObject;
	
	private GameObject lifeObject;
	
	private int randomGen;
	private bool miss,pageLoad;
	private string time;
	private string fails = "5";
	private string currentLevel = "2";
	private float timeLimit = 60;
	private int highScoreText;
	public int levelCount = 1;
	private string targetScore;
	
	

	public Vector2 scoreTextPos,levelTextPos,failsTextPos,aTscoreTextPos,aTHighTextPos,scorelablePos,highlablePos,timelablePos,ballLeftPos,hScoreLablePos,LLablePos,hlablePos;
	public int bonusPoint;
	
	private GameObject stadium;
	private Vector3 stadium2Pos;
	private Vector3 stadium1Pos;
	private Vector3 stadium3Pos;

	bool tattack;
	private int targetScores;
	private Vector3 pos;
	public float fontw;
	public float fontH;
	
	public string Levels(){
		return levels;
	}

	private void Start () {
		fontH = 0.1f;
		fontw = 0.4f;
		targetScores = 0;
		ControlFontSize(guiSkin);
		
		score = "0";
		preScore = "0";
		tattack = false;
		startTA = false;
		
		GameObject.FindWithTag("SoundManager").SendMessage("PlaySounds","playAreaEnter");
		
		GetHighScore();
		
		currentMod = LevelManager.instance.getMode();
		
		pageLoad = false;
		
		aTscoreTextPos = new Vector2(0, 0.035f);
		aTHighTextPos = new Vector2(0.67f, 0.035f);
		scorelablePos = new Vector2(0, 0);
		highlablePos = new Vector2(0.67f, 0);
		timelablePos = new Vector2(0.42f, 0.05f);
		LLablePos = new Vector2(0, 0.17f);
		
		scorePos = new Vector2(0.668f, 0);
		hScoreLablePos = new Vector2(0.668f, 0.07f);
		hlablePos = new Vector2(0.668f, 0.1f);
		scoreTextPos = new Vector2(0.668f, 0.035f);
		levelTextPos = new Vector2(0, 0.035f);
		failsTextPos = new Vector2(0, 0.1f);
		
		levels = LevelManager.instance.getLevel();
				
		instance = this;		
		timePos = new Vector2(20,0);
		sessionPos = new Vector2(timePos.x,timePos.y + 100);
		
		
		if(LevelManager.instance.getMode() == 3){
			LoadStadium("stadium1",stadium1Pos);
		}else{
			LoadTargetMsg(levels);
			LoadStartUpStadium(LevelManager.instance.getLevel());
		}
		LoadFootBall();
		LoadTarget(LevelManager.instance.getMode());
			
		CameraManager.UseExistingOrCreateNewMainCamera();
		
		if(LevelManager.instance.getMode() == 3){
			BribeviaAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
			score = "0";
		} else {
			BribeviaAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
		}
	
	}
	
	private void LoadTargetMsg(string l){
		switch(l){
		case "1":
			break;
		case "2":
			SendMessage("StMessage","L2T");
			StartCoroutine("resetTargetText");
			break;	
		case "3":
			SendMessage("StMessage","L3T");
			StartCoroutine("resetTargetText");
			break;
		case "4":		
			SendMessage("StMessage","L4T");
			StartCoroutine("resetTargetText");
			break;	
		case "5":
			SendMessage("StMessage","L5T");
			LoadStadium("stadium1",stadium1Pos);
			StartCoroutine("resetTargetText");
			break;
	}
}
	
	private void LoadStartUpStadium(string l){
		switch (l)
		{
		case "1":
		RenderSettings.skybox = nighMaterial;
			break;
		case "2":
		RenderSettings.skybox = nighMaterial;
			break;
		case "3":
		RenderSettings.skybox = nighMaterial;
			break;
		case "4":
		RenderSettings.skybox = nighMaterial;
			break;
		case "5":
		RenderSettings.skybox = nighMaterial;
			break;	
		}
	}
	
	IEnumerator resetTargetText(){
		yield return new WaitForSeconds(2.5f);
		GameObject.FindWithTag("GuiText").SendMessage("targetSGuiText",string.Empty);
	}
	
	private void Update () {
		LLablePos = pos;
		
		if(LevelManager.instance.getLevel()=="timeAttack" && startTA){
				timeLimit -= Time.deltaTime;
				var n = (int)timeLimit;
				time =n.ToString();
				
				
				if(n <= 0){
					n = 0;
					LevelManager.SetScore(score);
					SetHighScore();
					Application.LoadLevel("GameWin");
					
				}		
			if(timeLimit<10)	timelablePos = new Vector2(0.44f, 0.05f);
		}
		
		if(fails =="0"){
			pageLoad = true;
			LevelFailPage();
		}		

		if(Input.GetKey ("escape")){//Android exit
			Application.LoadLevel("MenuSelection");
		}
		
	}
	
	private void LevelFailPage(){	
		if(pageLoad){
			if(currentMod != 3){
				LevelManager.SetLevelStatus(currentMod,levels,preScore,false);
				PlayerPrefs.SetInt("win",0);
				LevelManager.SetContC(false);
			}			
			LevelManager.SetScore(score);
			LevelManager.SetHighScore(highScoreText+ int.Parse(score));			
			Application.LoadLevel("LevelStatus");
			pageLoad = false;
		}
	}
	
	private void AddBonus(){
		if(LevelManager.instance.getMode()!=3){
		switch(int.Parse(fails)){
		case 1:
			bonusPoint = 1000;
			break;
		case 2:
			bonusPoint = 2000;
			break;
		case 3:
			bonusPoint = 3000;
			break;
		case 4:
			bonusPoint = 4000;
			break;
		case 5:
			bonusPoint = 5000;
			break;
		}
		}
	}
	
	private void LevelCompletePage(string l){
		pageLoad = true;
		
		if(pageLoad ){
			AddBonus();
			if(LevelManager.instance.getMode() != 3){
			LevelManager.SetLevelStatus(currentMod,l,score,true);
			PlayerPrefs.SetInt("win",1);
			LevelManager.SetContC(true);
			Application.LoadLevel("LevelStatus");	
			SetHighScore();
			UnlockLevels();
			pageLoad = false;
			PlayerPrefs.SetInt("RunningScore",int.Parse(score));
			PlayerPrefs.SetInt("preScore",int.Parse(preScore));
			}
		}
	}
	
	private void UnlockLevels(){
		switch(LevelManager.instance.getMode()){
		case 1:
				if(levels == "1") PlayerPrefs.SetInt("ball2M1",1);
					else if(levels == "2") PlayerPrefs.SetInt("ball3M1",1);
					else if(levels == "3") PlayerPrefs.SetInt("ball4M1",1);
					else if(levels == "4") PlayerPrefs.SetInt("ball5M1",1);	
			break;
		case 2:
				if(levels == "1") PlayerPrefs.SetInt("ball2M2",1);
					else if(levels == "2") PlayerPrefs.SetInt("ball3M2",1);
					else if(levels == "3") PlayerPrefs.SetInt("ball4M2",1);
					else if(levels == "4") PlayerPrefs.SetInt("ball5M2",1);	
			break;
		}
	}
	
	private void StartTA(){
		startTA = true;
	}
	
	private void SetHighScore(){
	
		switch(LevelManager.instance.getMode()){
		case 1:
			PlayerPrefs.SetInt("HighScoreP",(PlayerPrefs.GetInt("HighScoreP") ) + (int.Parse(score)));
			break;
		case 2:
			PlayerPrefs.SetInt("HighScoreFK",(PlayerPrefs.GetInt("HighScoreFK") ) + (int.Parse(score)));
			break;
		case 3:
			if((PlayerPrefs.GetInt("HighScoreTA"))< (int.Parse(score))){
				PlayerPrefs.SetInt("HighScoreTA",int.Parse(score));
			}
			break;
		}
	}
	
	private void GetHighScore(){
	
		switch(LevelManager.instance.getMode()){
		case 1:
			highScoreText = PlayerPrefs.GetInt("HighScoreP");
			break;
		case 2:
			highScoreText = PlayerPrefs.GetInt("HighScoreFK");
			break;
		case 3:
			highScoreText = PlayerPrefs.GetInt("HighScoreTA");
			break;
		}
	}

	private void OnGUI () {
		GUI.skin = guiSkin;
		LoadTargetScore();
		
		if(LevelManager.instance.getLevel()=="timeAttack"){
			
			guiSkin.label.fontSize = guiSkin.label.fontSize + 35;
			GUI.skin.label.normal.textColor = Color.black;
			GUI.Label(new Rect((Screen.width*timelablePos.x), (Screen.height*timelablePos.y),250,100),time);
		
			GUI.skin.label.normal.textColor = Color.black;
			guiSkin.label.fontSize = guiSkin.label.fontSize - 35;
			GUI.Label(new Rect(Screen.width*scorelablePos.x,Screen.height*scorelablePos.y,Screen.width*fontw,Screen.height*fontH),"SCORE");
			GUI.Label(new Rect(Screen.width*highlablePos.x,Screen.height*highlablePos.y,Screen.width*fontw,Screen.height*fontH),"HIGH SCORE");
			
			GUI.skin.label.normal.textColor = Color.yellow;
			GUI.Box(new Rect((Screen.width*aTscoreTextPos.x - 30), (Screen.height*aTscoreTextPos.y),(Screen.width*0.322f),Screen.height*0.042f),score.ToString());			
			GUI.Box(new Rect((Screen.width*aTHighTextPos.x), (Screen.height*aTHighTextPos.y),(Screen.width*0.322f),Screen.height*0.042f),highScoreText.ToString());
			
		}else{
			GUI.skin.label.normal.textColor = Color.black;
			GUI.Label(new Rect(Screen.width*scorePos.x,Screen.height*scorePos.y,Screen.width*fontw,Screen.height*fontH),"SCORE");
			
			guiSkin.label.fontSize = guiSkin.label.fontSize - 2;
			GUI.Label(new Rect(Screen.width*hScoreLablePos.x,Screen.height*hScoreLablePos.y,Screen.width*fontw,Screen.height*fontH),"TOTAL SCORE");		
			guiSkin.label.fontSize = guiSkin.label.fontSize + 2;
			
			GUI.Label(new Rect(Screen.width*ballLeftPos.x,Screen.height*ballLeftPos.y,Screen.width*fontw,Screen.height*fontH),"BALLS LEFT");
			GUI.Label(new Rect(Screen.width*LLablePos.x,Screen.height*LLablePos.y,Screen.width*fontw,Screen.height*fontH),"LEVEL");
			
			GUI.skin.label.normal.textColor = Color.white;
			GUI.skin.box.normal.textColor = Color.white;
			GUI.Box(new Rect((Screen.width*scoreTextPos.x), (Screen.height*scoreTextPos.y),(Screen.width*0.322f),Screen.height*0.04f),targetScores.ToString());			
			GUI.Box(new Rect((Screen.width*hlablePos.x), (Screen.height*hlablePos.y),(Screen.width*0.322f),Screen.height*0.04f),highScoreText.ToString());
			GUI.Box(new Rect((Screen.width*levelTextPos.x), (Screen.height*levelTextPos.y),(Screen.width*0.2f),Screen.height*0.04f),levels);
			GUI.Box(new Rect((Screen.width*failsTextPos.x), (Screen.height*failsTextPos.y),(Screen.width*0.2f),Screen.height*0.04f),fails);
		}
	}
	
	void LoadTargetScore(){
		switch(levels){
		case "1":
			targetScore = "1000";
			break;
		case "2":
			targetScore = "2000";
			break;
		case "3":
			targetScore = "3000";
			break;
		case "4":
			targetScore = "5000";
			break;
		case "5":
			break;
		}
	}
	
	private void Score(){
		miss = true;
		GameObject.FindWithTag("SoundManager").SendMessage("PlaySounds","hScoreSound");
		GameObject.FindWithTag("GameManager").SendMessage("StMessage","GreatGui");
		score = (int.Parse(score) + 100).ToString();
		targetScores += 100;
		if(LevelManager.instance.getMode()!= 3){
			count = count+1;
			StartCoroutine("LoadTargetWithTime");
		}else{
			LoadColliderTA();
		}
	}
	
	
	private void ScoreForGoal(int val){
		miss = true;
		GameObject.FindWithTag("GKParent").SendMessage("AnimateGkfalse");
		GameObject.FindWithTag("SoundManager").SendMessage("PlaySounds","lScoreSound");
		GameObject.FindWithTag("GameManager").SendMessage("StMessage","GoalGui");
		
		if(LevelManager.instance.getMode()!= 2){
		score = (int.Parse(score) + val + 40).ToString();
		targetScores += val + 40;
		}else{
		score = (int.Parse(score) + 60).ToString();
		targetScores += 60;
		}
		if(LevelManager.instance.getMode()!=3){
		loadLevelsForPan();
		StartCoroutine("LoadTargetWithTime");
		}else{
			LoadColliderTA();
		}
	}
	
	private void loadLevelsForPan(){
		
		int cscore = int.Parse(score);
		int pvScore = int.Parse(preScore);	
		if((cscore - pvScore)>=500 && (cscore - pvScore)<1200 && (levels == "1")){
			var tLevel = int.Parse(levels);
			if(tLevel < 2) LevelCompletePage("2");
		}else if ((cscore - pvScore)>=1200 && (cscore - pvScore)<1900  && (levels == "2")){
			var tLevel = int.Parse(levels);
			RenderSettings.skybox = nighMaterial;
			if(tLevel < 3) LevelCompletePage("3");
		}else if ((cscore - pvScore)>=1900 && (cscore - pvScore)<2400  && (levels == "3")){
			var tLevel = int.Parse(levels);
			if(tLevel < 4) LevelCompletePage("4");
		}
		else if((cscore - pvScore)>=2400 && (cscore - pvScore)<=3500 && (levels == "4")){
			var tLevel = int.Parse(levels);
			if(tLevel < 5) LevelCompletePage("5");
		}
		else if((cscore - pvScore)>=3500 && (cscore - pvScore)<=4500 && (levels == "5")){
			var tLevel = int.Parse(levels);
			if(tLevel < 6) {
				LevelManager.SetLevelStatus(currentMod,tLevel.ToString(),score,true);
				LevelManager.SetContC(true);
				Application.LoadLevel("GameWin");	
				SetHighScore();
			
			}
		}
	}
	
	IEnumerator LoadTargetWithTime(){
		yield return new WaitForSeconds(1.5f);
		LoadTarget();
	}
	
	private void Fails(){
		if(LevelManager.instance.getMode()!= 3){
		GameObject.FindWithTag("SoundManager").SendMessage("PlaySounds","missSound");
		GameObject.FindWithTag("GameManager").SendMessage("StMessage","MissGui");
		fails = (int.Parse(fails) - 1).ToString();
		}
	} 
	
	
	private void LoadFootBall(){
		GameObject.FindWithTag("SoundManager").SendMessage("PlaySounds","footBallLoad");
		FootBall = Instantiate(Resources.Load("FootBall")) as GameObject;
	
	}
	
	private void DestroyFootBallandLoad(){
		StartCoroutine("RemoveandLoadFootBall");
	}
	
	IEnumerator RemoveandLoadFootBall(){
		yield return new WaitForSeconds(2f);
		if(!miss) {
			Fails();
			miss = false;
		}
		miss = false;
		Destroy(FootBall);
		LoadFootBall();
		tattack = false;
		LoadColliderTA();
		GameObject.FindWithTag("MainCamera").SendMessage("ReloadTarget");
		GameObject.FindWithTag("GKParent").SendMessage("ResetAnim");
	}
	
	private void LoadColliderTA(){
		if(LevelManager.instance.getMode()==3){
			if(GameObject.FindWithTag("centerT").collider != null){
				GameObject.FindWithTag("centerT").transform.collider.isTrigger = true;
			}
			if(GameObject.FindWithTag("middleT").collider != null){
				GameObject.FindWithTag("middleT").transform.collider.isTrigger = true;
			}
			if(GameObject.FindWithTag("topT").collider != null){
				GameObject.FindWithTag("topT").transform.collider.isTrigger = true;
			}	
		}
	}
	
	private void LoadTarget(){
		int cscore = int.Parse(score);
		int pvScore = int.Parse(preScore);
		if(count>=countLimit){
			LoadTarget(LevelManager.instance.getMode());
		}
		
		if((cscore - pvScore)>=500 && (cscore - pvScore)<1200 && (levels == "1")){
			var tLevel = int.Parse(levels);
			if(tLevel < 2) LevelCompletePage("2");
		}else if ((cscore - pvScore)>=1200 && (cscore - pvScore)<1900  && (levels == "2")){
			var tLevel = int.Parse(levels);
		RenderSettings.skybox = nighMaterial;
			if(tLevel < 3) LevelCompletePage("3");
		}else if ((cscore - pvScore)>=1900 && (cscore - pvScore)<2400  && (levels == "3")){
			var tLevel = int.Parse(levels);
			if(tLevel < 4) LevelCompletePage("4");	
		}
		else if((cscore - pvScore)>=2400 && (cscore - pvScore)<=3500 && (levels == "4")){
			var tLevel = int.Parse(levels);
			if(tLevel < 5) LevelCompletePage("5");
		}
		else if((cscore - pvScore)>=3500 && (cscore - pvScore)<=4500 && (levels == "5")){
			var tLevel = int.Parse(levels);
			if(tLevel < 6) {
				LevelManager.SetLevelStatus(currentMod,tLevel.ToString(),score,true);
				LevelManager.SetContC(true);
				Application.LoadLevel("GameWin");	
				
				SetHighScore();
			}
		}

	}
	
	
	private void LoadLevel(int lev){
	
		switch(lev){
		case 1:
			levelCount = 1;
			break;
		case 2:
				levels = "2";
				currentLevel = "2";
				levelCount = 2;
				RenderSettings.skybox = nighMaterial;
				LoadStadium("stadium2",stadium2Pos);
			break;
		case 3:
			count = 0;
				levels = "3";
				currentLevel = "3";
				levelCount = 3;
				RenderSettings.skybox = nighMaterial;
				LoadStadium("stadium1",stadium1Pos);
			break;
		case 4:
			count = 0;
				levels = "4";		
				levelCount = 4;
				RenderSettings.skybox = nighMaterial;
				LoadStadium("stadium2",stadium1Pos);
				currentLevel = "4";
			break;
		case 5:
		count = 0;
				levels = "5";
				levelCount = 5;
				RenderSettings.skybox = nighMaterial;
				LoadStadium("stadium1",stadium1Pos);
				currentLevel = "5";
			break;
		default:
			break;
		}
		if(LevelManager.instance.getMode() == 2) LoadTarget(LevelManager.instance.getMode())	;
	}
	
	public void LoadTarget(int n){
	switch (n){
		
		case 1:
			break;	
		case 2:
			LoadTargetDOnL();
			break;
		case 3:
			LoadTAttackT();
			break;	
	}	
}

	public void LoadTAttackT(){
		if(LevelManager.instance.getMode() == 3) targetObject = Instantiate(Resources.Load("timeAttack")) as GameObject;
	}
	
	public void LoadTargetDOnL(){
		if(GameObject.FindWithTag("target1") != null) Destroy(GameObject.FindWithTag("target1"));
	
		if(targetObject && targetObject.gameObject){
		Destroy(targetObject.gameObject);
		}
		if(LevelManager.instance.getMode() == 2){
		switch(levels){
		case "1":
			count = 0;
			countLimit = 4;
			targetObject = Instantiate(Resources.Load("targetPlane" + Random.Range(1,6))) as GameObject;
			break;
		case "2":
			count = 0;
			countLimit = 3;
			targetObject = Instantiate(Resources.Load("targetCircle")) as GameObject;
			break;
		case "3":
			count = 0;
			countLimit = 3;
			targetObject = Instantiate(Resources.Load("targetCircle")) as GameObject;
			break;
		case "4":
			count = 0;
			countLimit = 3;
			targetObject = Instantiate(Resources.Load("targetCircle")) as GameObject;
			break;
		case "5":
			count = 0;
			countLimit = 3;
			targetObject = Instantiate(Resources.Load("targetCircle")) as GameObject;
			break;
		}
		}
	}
	
	public void LoadLife(){
		if(lifeObject != null) Destroy(lifeObject);
		lifeObject = Instantiate(Resources.Load("targetLife")) as GameObject;
	}
	
	public void increaseTimeby(int n){
		timeLimit += n;
	}
	
	private void LoadStadium(string name,Vector3 pos){
		if(stadium != null){
			Destroy(stadium);
		}
		stadium = Instantiate(Resources.Load(name), pos, Quaternion.identity) as GameObject;
	}
	
	private void TAttack(int val){
		if(!tattack){
			miss = true;
			GameObject.FindWithTag("SoundManager").SendMessage("PlaySounds","hScoreSound");
			GameObject.FindWithTag("GameManager").SendMessage("StMessage","GreatGui");
			score = (int.Parse(score) + val).ToString();
			tattack = true;
		}
	}
	
	private void TATime(int time){
		timeLimit = timeLimit + time;
	}	
	
	private void Resume(){
		Time.timeScale = 1;
	}
	
	private void ControlFontSize(GUISkin gSkin){
		#if UNITY_ANDROID
		if(Screen.height <= 800 && Screen.width <= 480){
		gSkin.label.fontSize = Screen.width/24;
		gSkin.box.fontSize = Screen.width/24;
		}
		if(Screen.height >= 1200 && Screen.width >= 800){
		gSkin.label.fontSize = Screen.width/22;
		gSkin.box.fontSize = Screen.width/22;
		}else{
		gSkin.label.fontSize = Screen.width/24;
		gSkin.box.fontSize = Screen.width/24;
		}
		#endif
	}
	
	
}
