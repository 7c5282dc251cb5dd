/*
 * Runs scoring and the end screen for the growing-doge round. Other scripts report progress
 * through hitFood and increaseScore and finish the round through endGame, which also shows an ad
 * through the shared DelegateMenu.jo. Each OnGUI pass refreshes the score and a label comparing
 * score plus saved "money" against "neededMoney". After the round ends, OnGUI draws a full-screen
 * button that hides the ad, banks the score into "money", sets "menuFunction" and loads MainMenu.
 * Update drives the blinking hint counter and ends the round past 100000 points.
 */
using UnityEngine;

public class GrowingDogeGameController : MonoBehaviour {
	
	public bool gameEnded;
	
	private int score;
	
	private GameObject scoreLabel, remainingLabel;
	
	private GameObject gameOverDialogObject, recordDialogObject;
	
	private float screenHeight, screenWidth;
	private GUIStyle gameOverStyle;
	private float buttonHeight, buttonWidth;
	private GUIStyle fatsansStyle;
	
	private Vector3 grow = new Vector3(0.01f,0.01f,0.01f);
	public Texture gameOverDialogTexture;
	public Texture recordDialogTexture;
	public Font fatsans;
	
	private int frameCount;
	
	private bool record;
	
	private GameObject menu;
	private GameObject doge;
	private GameObject donut;
	private AndroidJavaObject jo;
	
	// Use this for initialization
	void Start () {
		donut = GameObject.Find("donut");
		doge = GameObject.Find("doge");
		donut.rigidbody2D.transform.position = new Vector3(0f,0f,0f);
		jo = DelegateMenu.jo;
		
		// Clamp stops the dialog textures from tiling at their edges when they are stretched over
		// the oversized button.
		gameOverDialogTexture.wrapMode = TextureWrapMode.Clamp;
		recordDialogTexture.wrapMode = TextureWrapMode.Clamp;
		
		
		fatsansStyle = new GUIStyle();
		fatsansStyle.normal.textColor = new Color( 1f, 0.5f, 0.0f);
		// Sizes are scaled by fontScale and truncated by the cast, so a scale of 1.5 gives 27.
		fatsansStyle.fontSize = (int)(18 * UIHelper.Constants.fontScale);
		fatsansStyle.alignment = TextAnchor.MiddleCenter;
		fatsansStyle.font = fatsans;
		
		gameOverStyle = new GUIStyle();
		gameOverStyle.normal.textColor = Color.black;
		gameOverStyle.fontSize = (int)(20 * UIHelper.Constants.fontScale);
		gameOverStyle.alignment = TextAnchor.MiddleCenter;
		
		screenHeight = Screen.height;
		screenWidth = Screen.width;
		buttonHeight = screenHeight * 0.3f;
		buttonWidth = screenWidth * 0.4f;
		
		scoreLabel = GameObject.Find("scoreLabel");
		remainingLabel = GameObject.Find("remainingLabel");
	}
	
	void OnGUI()
	{
		// The label changes only when a target is stored and current money is below it. With
		// neededMoney 500 and money 300, a score of 150 shows "50 more needed", while a score of
		// 260 shows an extra 60.
		if (PlayerPrefs.GetInt("neededMoney")!=0&&
			PlayerPrefs.GetInt("neededMoney") > PlayerPrefs.GetInt("money"))
		{
			if ( PlayerPrefs.GetInt("neededMoney") - PlayerPrefs.GetInt("money") - score > 0){
				remainingLabel.guiText.text =(PlayerPrefs.GetInt("neededMoney")-
											  PlayerPrefs.GetInt("money")-
											  score) +" more needed to buy what you wanted!";
				
			} else {
				remainingLabel.guiText.text = "You have enough! The extra " + Mathf.Abs((PlayerPrefs.GetInt("neededMoney") -
				                                                                              PlayerPrefs.GetInt("money") -
				                                                                              score)) + " will certainly please your doge!";				
			}
		}
		
		scoreLabel.guiText.text = "Score: " + score;
		
		if (gameEnded)
		{
			// The record logic matches the other controller: once the record branch has saved the
			// score, record keeps that branch active.
			if(PlayerPrefs.GetInt("scoreGrowingDoge") >= score && !record)
			{
				if ( GUI.Button (new Rect(-screenWidth * 0.02f,
				                          -screenHeight * 0.02f,
				                          screenWidth * 1.04f, 
				                          screenHeight * 1.04f),
				                 gameOverDialogTexture ))
				{
					UIHelper.Methods.hideAd(jo);
					PlayerPrefs.SetInt("menuFunction",(int) DelegateMenu.MenuFunction.minigameMenu);
					Application.LoadLevel("MainMenu");
					// This still runs after LoadLevel, because that call returns before this
					// method continues.
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + score);
				}
				GUI.Label(new Rect(0,-screenHeight*0.1f,screenWidth,screenHeight),
				          "You've gained " + score + " coins!",gameOverStyle);
				
			}
			else
			{
				if (GUI.Button (new Rect(-screenWidth * 0.02f,
				                         -screenHeight * 0.02f,
				                         screenWidth * 1.04f, 
				                         screenHeight * 1.04f),
				                recordDialogTexture ))
				{
					UIHelper.Methods.hideAd(jo);
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + score);
					PlayerPrefs.SetInt("menuFunction",(int) DelegateMenu.MenuFunction.minigameMenu);
					Application.LoadLevel("MainMenu");					
				}
				GUI.Label(new Rect(0,-screenHeight*0.1f,screenWidth,screenHeight),
				          "New record! You've gained " + score + " coins!",gameOverStyle);
				
				PlayerPrefs.SetInt("scoreGrowingDoge",score);
				record = true;
				
			}
			// The hint is drawn while the counter modulo 50 is below 25, which gives 25 ticks on
			// and 25 off.
			if ( frameCount % 50 < 25)
				GUI.Label(new Rect(0,0,screenWidth,screenHeight),"Tap to continue",fatsansStyle);
			
		}
		
	}
	
	public void endGame(){
		gameEnded = true;
		UIHelper.Methods.showAd(jo);
	}
	
	public void hitFood ( GameObject g ){
		if (gameEnded)
			return;
		
		g.transform.localScale += grow;
		
		Debug.Log((g.transform.localScale.x-0.16f)*100f);
		score += Mathf.CeilToInt((g.transform.localScale.x-0.16f)*100f);
	}
	
	public void increaseScore ( int addition ){
		score += addition;
	}
	
	// Update is called once per frame
	void Update () {
		// frameCount advances only during the first 5 seconds of every 10 of Time.time, so the
		// blink holds its state in the other half. The counter wraps to 0 after 10000.
		if (Time.time % 10 < 5)
		{
			frameCount++;
			if (frameCount > 10000)
				frameCount = 0;
		}
		
		if ( score > 100000 )
			gameEnded = true;
	}
}
