/*
 * Draws a two-screen immediate-mode menu (a main screen and a minigame list) by keeping the
 * drawing method for the current screen in a static delegate that OnGUI invokes on every GUI
 * event. Buttons either swap that delegate, load a scene by name or quit the application. Start
 * builds the styles and screen-relative layout once, and may open straight onto the minigame
 * screen from a stored preference. Update advances the shared animation state that both screens
 * read while drawing: a spin angle, a horizontal drift and a tilt. Every
 * GUIUtility.RotateAroundPivot call is paired with the opposite rotation, so one element's tilt
 * does not carry over into the next.
 */
using UnityEngine;
using UIHelper;


public class DelegateMenu : MonoBehaviour {

	/// <summary>
	/// The integer values are what is stored under the "menuFunction" PlayerPrefs key and compared
	/// in Start's switch.
	/// </summary>
	public enum MenuFunction{
		mainMenu=0,
		minigameMenu=1
	}
	
	private delegate void MenuDelegate();
	private enum MoveDirection{
		LEFT=0,
		RIGHT=1	
	}
	
	/// <summary>
	/// Static, so all instances share one current screen; Awake and Start bind it to this
	/// instance's methods.
	/// </summary>
	private static MenuDelegate menuFunction;
	
	private Vector2 pivotBack;
	private float screenWidth;
	private float screenHeight;
	private float buttonWidth;
	private float buttonHeight;
	/// <summary>
	/// Other code can set this to request the minigame screen; Update consumes it on the next frame
	/// and clears it.
	/// </summary>
	public static bool openMinigame = false;

	/// <summary>
	/// Moves by one unit per frame in Update. The heading uses it at full size and the buttons use
	/// half of it (xOffsetNorm).
	/// </summary>
	private float xOffset;
	private float xOffsetNorm;
	private float yOffset;
	private Camera mainCamera;

	public Texture dogeClassicTexture;
	public Texture dogeClassicTextureHappy;
	public Texture myDogeTexture;
	public Texture getCoinsTexture;
	public Texture playMiniTexture;
	public Texture exitTexture;
	public Texture menuBackground;
	public GUISkin minigameButton;
	public Texture growingDogeTexture;
	public Texture dogeZeppelinTexture;

	/// <summary>
	/// Grows by 10 per frame and drops back to 0 once it passes 360; it spins the two corner icons.
	/// </summary>
	private float infiniteRotationAngle;

	public Font headingFont;

	private Vector2 pivot1;
	private Vector2 pivot2;
	private Vector2 pivot3;
	private Vector2 pivot4;
	private Vector2 pivot5;
	private Vector2 pivot6;

	private Vector2 pivotHeading;
	private Vector2 pivotRotatingLeft;
	private Vector2 pivotRotatingRight;

	private Vector2 buttonTopPos;
	private Vector2 buttonBottomPos;
	/// <summary>
	/// Changes by 0.25 every frame that xOffset changes by 1, in the same direction, so it stays at
	/// a quarter of xOffset: xOffset 16 gives a 4 degree tilt.
	/// </summary>
	private float rotAngle;
	private MoveDirection moveDirection;

	private int score;

	public GUISkin backButton;

	private GUIStyle style;

	/// <summary>
	/// Static, so the Java object made in Start is kept when the menu scene loads again.
	/// </summary>
	public static AndroidJavaObject jo;

	private bool ignoreAdClass = false;

	GUIStyle scoreStyle;
	GUIStyle scoreStyleZep;

	private GameObject menuBackgroundGo;
	
	/// <summary>
	/// Keeps the larger value; an equal or lower score leaves the stored one unchanged.
	/// </summary>
	private void updateScore(int newScore){
		if(newScore > this.score){
			this.score = newScore;
		}
	}

	void Awake(){


		// Gives OnGUI a screen to draw before Start runs; Start may replace it.
		DelegateMenu.menuFunction = mainMenu;
	}

	void Start(){
		// Created only once, because the reference is static; ignoreAdClass skips creation
		// entirely.
		if(DelegateMenu.jo == null && !ignoreAdClass){
			DelegateMenu.jo = new AndroidJavaObject("com.example.googleplayplugin.playads");		
		}


		menuBackgroundGo = GameObject.Find ("menuBackground");
		

		// Needs a scene object named menuBackground with a GUITexture; its pixel inset is
		// stretched to the full screen.
		menuBackgroundGo.guiTexture.pixelInset = new Rect(0f,0f,Screen.width,Screen.height);
		style = new GUIStyle();
		// Font sizes are scaled by Constants.fontScale and truncated to int, so 32 at a scale of
		// 1.5 gives 48.
		style.fontSize = (int)(32f * Constants.fontScale);
		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = Color.yellow;
		style.font = headingFont;


		screenHeight = Screen.height;

		screenWidth = Screen.width;

		scoreStyle = new GUIStyle();
		scoreStyle.normal.textColor = Color.red;
		scoreStyle.fontStyle = FontStyle.Bold;
		scoreStyle.fontSize = (int)(15f * Constants.fontScale);
		
		scoreStyleZep = new GUIStyle();
		scoreStyleZep.normal.textColor = Color.green;
		scoreStyleZep.fontStyle = FontStyle.Bold;
		scoreStyleZep.fontSize = (int)(15f * Constants.fontScale);

		// Buttons are 40% of screen width by 30% of height, so an 800x480 screen gives 320x144.
		buttonHeight = screenHeight * 0.3f;
		buttonWidth	 = screenWidth	* 0.4f;
		// A missing key reads as 0, which selects the main menu. The minigame value is reset after
		// use, so it only applies to this one load.
		switch(PlayerPrefs.GetInt("menuFunction")){
		case (int) MenuFunction.mainMenu	:
			DelegateMenu.menuFunction = mainMenu;
			break;
		case (int) MenuFunction.minigameMenu:
			DelegateMenu.menuFunction = minigameMenu;
			PlayerPrefs.SetInt("menuFunction",(int) MenuFunction.mainMenu);
			break;
		}

		float xOffsetForTop	 = 0.0f;
		float yOffsetForTop = 30.0f;
		
		// Both button columns start an eighth of the leftover width in from the left edge; 800x480
		// gives x = (800-320)*0.125 = 60 and top y = 86.4+30 = 116.4.
		buttonTopPos = new Vector2((screenWidth-buttonWidth)*0.125f + xOffsetForTop,screenHeight*0.18f + yOffsetForTop);
		buttonBottomPos = new Vector2((screenWidth-buttonWidth)*0.125f + xOffsetForTop,screenHeight*0.55f + yOffsetForTop);

		// Pivots 1–4 sit at the quarter and three-quarter marks of the width, near the four
		// main-menu buttons that tilt around them.
		pivot1 = new Vector2(screenWidth*0.25f + xOffsetForTop,screenHeight*0.1f + yOffsetForTop);
		pivot2 = new Vector2(screenWidth*0.25f + xOffsetForTop,screenHeight*0.55f + yOffsetForTop);
		
		pivot3 = new Vector2(screenWidth*0.75f + xOffsetForTop,screenHeight*0.1f + yOffsetForTop);
		pivot4 = new Vector2(screenWidth*0.75f + xOffsetForTop,screenHeight*0.55f + yOffsetForTop);

		pivot5 = new Vector2(screenWidth*0.5f,screenHeight*0.1f + yOffsetForTop);
		// The second minigame button tilts around a pivot 1.2 button heights below the first
		// one's.
		pivot6 = new Vector2(screenWidth*0.5f,screenHeight*0.1f + yOffsetForTop + buttonHeight*1.2f);

		pivotBack = new Vector2(screenWidth/20f + buttonWidth*0.225f,screenHeight*0.83f);

		pivotHeading = new Vector2(screenWidth/2f + xOffsetForTop,screenHeight/6f + yOffsetForTop);

		// Only a starting value; both screen methods overwrite these pivots every time they draw.
		pivotRotatingLeft = new Vector2(screenWidth/6f ,screenWidth/15f);
		pivotRotatingRight = new Vector2(screenWidth - screenWidth/6f,35f);

		mainCamera = Camera.main;

		moveDirection = MoveDirection.RIGHT;
		
		if(DelegateMenu.menuFunction == null){
			DelegateMenu.menuFunction= mainMenu;
		}

		
	}
	
	// OnGUI is called for rendering and handling GUI events.
	void OnGUI () {
		if(DelegateMenu.menuFunction!= null){
			DelegateMenu.menuFunction();
		}
	}

	private void minigameMenu(){
		
		// The same pivot formulas as in mainMenu, so the icon that stays on screen spins in the
		// same place after a screen switch.
		pivotRotatingLeft.x = screenWidth/8f + screenWidth/20f;
		pivotRotatingRight.x = screenWidth - screenWidth/8f - screenWidth/10f + screenWidth/20f;
		
		pivotRotatingLeft.y = screenWidth/13f;
		pivotRotatingRight.y = screenWidth/13f;
		
		// Rotating, drawing and then rotating back limits the spin to this one label.
		GUIUtility.RotateAroundPivot(-infiniteRotationAngle, pivotRotatingRight);
		
		GUI.Label(new Rect(screenWidth - screenWidth/8f - screenWidth/10f,screenWidth/35f,screenWidth/10f,screenWidth/10f),dogeClassicTextureHappy);
		
		GUIUtility.RotateAroundPivot(infiniteRotationAngle, pivotRotatingRight);	
		xOffsetNorm = xOffset / 2f;

		// The heading tilts half as much as the buttons and in the opposite direction.
		GUIUtility.RotateAroundPivot(-(rotAngle)/2f,pivotHeading);
		GUI.Label(new Rect(xOffset,0,screenWidth,screenHeight/5f),"Minigames",style);
		GUIUtility.RotateAroundPivot((rotAngle)/2f,pivotHeading);
		
		GUIUtility.RotateAroundPivot(rotAngle,pivot5);
		
		// At 2.1 times buttonWidth the button spans both columns. The scene name must match a
		// scene in the build.
		if (GUI.Button(new Rect(buttonTopPos.x + xOffsetNorm, buttonTopPos.y + screenHeight*0.05f, buttonWidth*2.1f, buttonHeight*0.8f),growingDogeTexture)){
			Application.LoadLevel("GrowingDogeMinigame");
		}

		GUIUtility.RotateAroundPivot(-rotAngle,pivot5);
		GUIUtility.RotateAroundPivot(rotAngle,pivot6);
		
		if (GUI.Button(new Rect(buttonTopPos.x + xOffsetNorm, buttonTopPos.y + screenHeight*0.05f + buttonHeight, buttonWidth*2.1f, buttonHeight*0.8f), dogeZeppelinTexture)){
			Application.LoadLevel("DogeZeppelinMinigame");
		}
		
		GUIUtility.RotateAroundPivot(-rotAngle,pivot6);

		// From here the back button draws with the backButton skin; its look comes from the skin,
		// since the text is empty.
		GUI.skin=backButton;

		GUIUtility.RotateAroundPivot(rotAngle,pivotRotatingLeft);
		if (GUI.Button(new Rect(screenWidth/25f,screenWidth/40f,buttonWidth*0.45f,buttonHeight*0.6f), "")){
			DelegateMenu.menuFunction = mainMenu;
		}
		
		GUIUtility.RotateAroundPivot(-rotAngle,pivotRotatingLeft);
		
	}
	
	private void mainMenu(){
		
		pivotRotatingLeft.x = screenWidth /8f + screenWidth/20f;
		pivotRotatingRight.x = screenWidth - screenWidth /8f - screenWidth/10f + screenWidth/20f;
		
		pivotRotatingLeft.y = screenWidth /13f;
		pivotRotatingRight.y = screenWidth /13f;
		
		// The left icon turns by the opposite angle to the right icon, so the two spin in opposite
		// directions.
		GUIUtility.RotateAroundPivot(infiniteRotationAngle, pivotRotatingLeft);
		
		GUI.Label(new Rect(screenWidth /8f,screenWidth /35f,screenWidth /10f,screenWidth /10f),dogeClassicTexture);
		
		GUIUtility.RotateAroundPivot(-infiniteRotationAngle, pivotRotatingLeft);
		
		GUIUtility.RotateAroundPivot(-infiniteRotationAngle, pivotRotatingRight);
		
		GUI.Label(new Rect(screenWidth - screenWidth /8f - screenWidth/10f,screenWidth /35f,screenWidth /10f,screenWidth /10f),dogeClassicTextureHappy);
		
		GUIUtility.RotateAroundPivot(infiniteRotationAngle, pivotRotatingRight);	
		xOffsetNorm = xOffset / 2f;

		GUIUtility.RotateAroundPivot(-(rotAngle)/2f,pivotHeading);
		GUI.Label(new Rect(xOffset,0,screenWidth,screenHeight/5f),"Doge's breed",style);
		GUIUtility.RotateAroundPivot((rotAngle)/2f,pivotHeading);
		
		GUIUtility.RotateAroundPivot(rotAngle,pivot1);
		
		if (GUI.Button(new Rect(buttonTopPos.x + xOffsetNorm, buttonTopPos.y, buttonWidth, buttonHeight), myDogeTexture)){
			Application.LoadLevel("Game");
		}
		
		GUIUtility.RotateAroundPivot(-rotAngle,pivot1);
		GUIUtility.RotateAroundPivot(rotAngle,pivot3);
		
		// The right column is shifted screenWidth/2.2 from the left one.
		if (GUI.Button(new Rect(screenWidth/2.2f + buttonTopPos.x + xOffsetNorm, buttonTopPos.y, buttonWidth, buttonHeight), playMiniTexture)){
			DelegateMenu.menuFunction = minigameMenu;
		}


		// An extra fixed 4 degree tilt for the score labels only, undone after they are drawn.
		GUIUtility.RotateAroundPivot(-4f,pivot3);

		// A missing key reads as 0, so a minigame with no stored score shows no label.
		int growingDogeScore = PlayerPrefs.GetInt("scoreGrowingDoge");
		int zeppelinScore = PlayerPrefs.GetInt("scoreZeppelin");

		if(growingDogeScore != 0)
			GUI.Label(new Rect(screenWidth/2.1f + buttonTopPos.x + xOffsetNorm, buttonTopPos.y + screenHeight/5.5f, buttonWidth/2f, buttonHeight/2f), "Growing Doge TOP: " + growingDogeScore, scoreStyle);
		
		if(zeppelinScore != 0)	
			GUI.Label(new Rect(screenWidth/2.1f + buttonTopPos.x + xOffsetNorm, buttonTopPos.y + screenHeight/4.4f, buttonWidth/2f, buttonHeight/2f), "Doge Zeppelin TOP: " + zeppelinScore, scoreStyleZep);
		GUIUtility.RotateAroundPivot(4f,pivot3);

		GUIUtility.RotateAroundPivot(-rotAngle,pivot3);
		GUIUtility.RotateAroundPivot(rotAngle,pivot4);
		
		if (GUI.Button(new Rect( screenWidth/2.2f + buttonBottomPos.x + xOffsetNorm, buttonBottomPos.y, buttonWidth, buttonHeight), exitTexture)){
			Application.Quit();
		}
		
		GUIUtility.RotateAroundPivot(-rotAngle,pivot4);
		GUIUtility.RotateAroundPivot(rotAngle,pivot2);
		
		if (GUI.Button(new Rect(buttonBottomPos.x +xOffsetNorm, buttonBottomPos.y, buttonWidth, buttonHeight), getCoinsTexture)){
			DelegateMenu.menuFunction = minigameMenu;
		}
		
		GUIUtility.RotateAroundPivot(-rotAngle,pivot2);

	}
	
	// Update is called once per frame
	void Update () {

		// The request is cleared here, so the screen switches only once per request.
		if(openMinigame){
			openMinigame = false;
			DelegateMenu.menuFunction = minigameMenu;
		}

		// The step is applied per frame, so the spin speed depends on frame rate. 360 is not above
		// 360, so that angle is still drawn once before the reset.
		infiniteRotationAngle +=10;
		if(infiniteRotationAngle >360){
			infiniteRotationAngle =0;
		}

		if(moveDirection == MoveDirection.RIGHT){
			xOffset++;
			rotAngle+=0.25f;
			// The limit is the camera's full width in world units: an orthographic size of 5 and
			// aspect 1.6 give 16, so xOffset swings between about -16 and 16.
			if(xOffset > mainCamera.orthographicSize * mainCamera.aspect *2){
				moveDirection = MoveDirection.LEFT;
			}
		}else{
			xOffset--;
			rotAngle-=0.25f;
			if(xOffset < -mainCamera.orthographicSize * mainCamera.aspect *2){
				moveDirection =  MoveDirection.RIGHT;
			}
		}
	}
}
