/*
 * Runs the zeppelin round. Holding Fire1 inflates the doge, time shrinks it, and it rises or sinks
 * depending on whether its scale is above or below 0.5. Score rises every tenth of a second by a
 * multiplier that grows with elapsed seconds, and every two seconds a random gag in a random color
 * is shown. getRandom hands out gap heights, and endGame stops play and shows an ad. The end
 * screen banks the score into "money" and returns to the menu through returnToMenu.
 */
using UnityEngine;

public class DogeZeppelinGameController : MonoBehaviour
{
	
	public bool gameEnded;
	
	private int score;
	private float rotAngle;
	private enum MoveDirection
    {
		CW,
		CCW
	};
	private MoveDirection moveDirection;
	
	private GameObject scoreLabel,remainingLabel;
	private GameObject airLeak;
	private GameObject gameOverDialogObject;
	private GameObject recordDialogObject;
	private float screenHeight, screenWidth;
	private GUIStyle gameOverStyle;
	private float buttonHeight, buttonWidth;
	private GUIStyle fatsansStyle;

	private Vector3 grow = new Vector3(0.01f,0.01f,0.01f);
	public Texture gameOverDialogTexture;
	public Texture recordDialogTexture;
	public Font fatsans;
	
	private int frameCount;
	
	private GameObject topSpike,botSpike;
	
	private GameObject zeppelin;
	private bool record;
	
	//different gag texts to hint
	public string[] gags;
	
	private GUIStyle gagStyle;
	private string currentGag;
	
	private float lastTimeStamp;
	private float gagChangeTime;
	private GameObject menu;
	private GameObject doge;
	public Color[] colors;
	
	private AndroidJavaObject jo;
	
	private Vector3 initScale;
	private Vector3 zeppelinScale;
	private Vector3 zeppelinPos;
	private Vector3 airLeakPos;
	
	private Camera mainCamera;
	private float halfHeight;
	private int count = 0;
	private float minTop = 0f;
	private float maxTop;
	private float minBot;
	private float maxBot;
	/// <summary>
	/// Holds the doge's rendered world height from the latest Update. The air-leak offset reads it
	/// before it is refreshed, so it uses the previous frame's value, which is 0 on the first
	/// frame.
	/// </summary>
	public static float zepHeight = 0f;

	private float gapPosition;

	private GameObject bg;
	private SpriteRenderer bgRenderer;

	// Use this for initialization
	void Start ()
	{
		bg = GameObject.Find("background");
		currentGag = "wow";
		airLeak = GameObject.Find("airLeak");
		bgRenderer =  bg.GetComponent("SpriteRenderer") as SpriteRenderer;
		
		mainCamera = Camera.main;
		halfHeight = mainCamera.orthographicSize;
		// The first gap height handed out is the view's half height.
		gapPosition = halfHeight;
 		
		jo = DelegateMenu.jo;
		zeppelin = GameObject.Find("doge");
		topSpike = GameObject.Find("topSpike");
		botSpike = GameObject.Find("botSpike");
		initScale = zeppelin.transform.localScale;
		zeppelinScale = initScale;
		zeppelinPos = new Vector3(0f,0f,0f);
		airLeakPos = zeppelinPos;
		
		gameOverDialogTexture.wrapMode = TextureWrapMode.Clamp;
		recordDialogTexture.wrapMode = TextureWrapMode.Clamp;
		
		
		fatsansStyle = new GUIStyle();
		fatsansStyle.normal.textColor = new Color( 1f, 0.5f, 0.0f);
		fatsansStyle.fontSize = (int)(18 * UIHelper.Constants.fontScale);
		fatsansStyle.alignment = TextAnchor.MiddleCenter;
		fatsansStyle.font = fatsans;
		
		gameOverStyle = new GUIStyle();
		gameOverStyle.normal.textColor = Color.yellow;
		gameOverStyle.fontSize = (int)(16 * UIHelper.Constants.fontScale);
		gameOverStyle.alignment = TextAnchor.MiddleCenter;
		
		gagStyle = new GUIStyle();
		gagStyle.normal.textColor = new Color(0.95f,0f,0.91f);
		gagStyle.fontSize = (int) (15 * UIHelper.Constants.fontScale);
		gagStyle.alignment = TextAnchor.MiddleCenter;
		gagStyle.fontStyle = FontStyle.Bold;
		
		screenHeight = Screen.height;
		screenWidth = Screen.width;
		buttonHeight = screenHeight * 0.3f;
		buttonWidth = screenWidth * 0.4f;
		
		scoreLabel = GameObject.Find("scoreLabel");
		remainingLabel = GameObject.Find("remainingLabel");
		
		// zeppelinPos is still zero here, so y reduces to 30% of the screen height, and x starts
		// half a screen height to the left.
		initGagPos = new Vector2(-Screen.height * 0.5f, -(Screen.height/(halfHeight*2))*zeppelinPos.y+ Screen.height*0.3f);
		gagPos = initGagPos;
	}
	
	Vector2 initGagPos;
	Vector2 gagPos;
	
	void OnGUI(){
		//add random texts on screen
		if ( Time.time - gagChangeTime > 2f )
		{
			// gags and colors must be non-empty, because the random index is used directly. On the
			// frame a new gag is picked, no gag label is drawn.
			currentGag = gags[Random.Range ( 0 , gags.Length)];
			gagChangeTime = Time.time;
			gagPos = initGagPos;
			int index = Random.Range(0,colors.Length);
			Debug.Log ("index: " +index);
			// Only the color's RGB is taken, with alpha forced to fully opaque.
			gagStyle.normal.textColor = new Color(colors[index].r,colors[index].g,colors[index].b,1f);
		}
		else
		{
			// The y position moves against the doge's world height. With gagPos.y 300 and doge y
			// 1, it is -180 plus 12% of the screen width.
			GUI.Label ( new Rect(gagPos.x,
								 -gagPos.y*zeppelinPos.y*0.6f+screenWidth*0.12f,
								  screenWidth, screenHeight * 0.1f) ,currentGag , gagStyle );
		}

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
	
		if (gameEnded)
		{
			// Once the record branch has saved the score, record keeps the record dialog showing
			// on later frames.
			if(PlayerPrefs.GetInt("scoreZeppelin") >= score && !record)
			{
				if ( GUI.Button (new Rect(-screenWidth * 0.02f,
										  -screenHeight * 0.02f,
										  screenWidth * 1.04f, 
										  screenHeight * 1.04f),
										  gameOverDialogTexture ))
				{
					UIHelper.Methods.hideAd(jo);
					returnToMenu();
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + score);
				}
				GUI.Label(new Rect(0,-screenHeight*0.1f,screenWidth,screenHeight),
					   		    "You've gained " + score + " coins!",gameOverStyle);

			}
			else
			{
				if ( GUI.Button (new Rect(-screenWidth * 0.02f,
										  -screenHeight * 0.02f,
										  screenWidth * 1.04f, 
										  screenHeight * 1.04f),
										  recordDialogTexture ))
				{
					UIHelper.Methods.hideAd(jo);
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + score);
					returnToMenu();					
				}
				GUI.Label(new Rect(0,-screenHeight*0.1f,screenWidth,screenHeight),
					   						   				   "New record! You've gained " + score + " coins!",gameOverStyle);
			
				PlayerPrefs.SetInt("scoreZeppelin",score);
				record = true;
				
			}
			Debug.Log("frameCount: "+frameCount);
			if ( frameCount % 50 < 25)
				GUI.Label(new Rect(0,screenHeight*0.03f,screenWidth,screenHeight),"Tap to continue",fatsansStyle);
		}
	
	}
	
	private void returnToMenu ()
	{
		
		// The flag is set before the load so it is already in place when MainMenu opens.
		DelegateMenu.openMinigame=true;
		Application.LoadLevel("MainMenu");
	}
	
	public void endGame(){
		gameEnded = true;
		UIHelper.Methods.showAd(jo);
	}
	
	/// <summary>
	/// Returns the current gap and picks a new one on every second call, so calls come in pairs
	/// with the same value. The first two calls both return halfHeight, and later values fall
	/// between halfHeight and the full view height.
	/// </summary>
	public float getRandom(){
		float returner = gapPosition;

		count++;
		if (count % 2 == 0)
		{
			gapPosition = Random.Range(halfHeight, 2*halfHeight);
		}

		return returner;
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

	private float multiplier = 1f;
	
	// Update is called once per frame
	void Update ()
	{
		// The counter runs before the gameEnded check, so the "Tap to continue" blink keeps going
		// on the end screen.
		frameCount++;
		if (frameCount > 10000)
			frameCount = 0;
		
		//wave move
		if (gameEnded)
			return;
		
		if ( rotAngle <= -60f)
		{
			moveDirection = MoveDirection.CCW;
		}
		else if ( rotAngle >= 60f)
		{
			moveDirection = MoveDirection.CW;
		}
		
		if ( moveDirection == MoveDirection.CW )
		{
			rotAngle -= 0.75f;
		}
		else
		{
			rotAngle += 0.75f;
		}
		
		//air leak position
		airLeakPos = zeppelinPos;
		// The leak sits 0.3 doge-heights above and one doge-height left of the doge's position
		// from the previous frame.
		airLeakPos.y += zepHeight * 0.3f;
		airLeakPos.x -= zepHeight;
		airLeak.transform.position = airLeakPos;
		
		multiplier += Time.deltaTime;
		
		if ( (Time.fixedTime - lastTimeStamp) >= 0.1f && !gameEnded ){
			// multiplier starts at 1 and gains elapsed seconds, and each 0.1-second tick adds its
			// truncated value. After 4.5 seconds each tick adds 5.
			score +=  (int)(multiplier);
			scoreLabel.guiText.text = "Score: " + score;
			lastTimeStamp = Time.fixedTime;		
		}
		
		zepHeight = zeppelin.renderer.bounds.size.y ;
		
		if( Input.GetButton( "Fire1" ) )
		{
			// Holding Fire1 adds 0.01 per frame, about 0.6 per second at 60 fps, while the shrink
			// below takes away only 0.05 per second.
			zeppelinScale.x += 0.01f;
			zeppelinScale.y += 0.01f;			
		} 
		zeppelinScale.x -= 0.05f * Time.deltaTime;
		zeppelinScale.y -= 0.05f * Time.deltaTime;
		zeppelin.transform.localScale = zeppelinScale;

		zeppelinPos = zeppelin.transform.position;
		
		float minScale = 0.5f;
		if (zeppelinScale.x < minScale)
		{
			// Vertical speed per frame is proportional to the distance from scale 0.5. Scale 0.3
			// sinks the doge 0.02 units a frame, and 0.7 lifts it by the same amount.
			zeppelinPos.y -= (minScale - zeppelinScale.x)*0.1f;
		}
		else 
		{
			zeppelinPos.y += (zeppelinScale.x - minScale)*0.1f;
		}
		zeppelin.transform.position = zeppelinPos;
		
		if ( score > 100000 )
			gameEnded = true;
		
		// Scrolls this object's texture horizontally, one full wrap every 11.5 seconds. Repeat
		// wrap makes the offset tile instead of smearing the edge pixels.
		renderer.material.SetTextureOffset("_MainTex", new Vector2(Time.time/11.5f % 1, 0));
        renderer.material.mainTexture.wrapMode = TextureWrapMode.Repeat;
	}
}
