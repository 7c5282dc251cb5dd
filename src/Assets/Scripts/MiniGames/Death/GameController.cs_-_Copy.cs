/*
 * Keeps score for a growing-doge round and draws four stacked colored bars whose width follows hp,
 * which drops while Fire1 is held. hitFood grows the object it is given and scores by its new
 * scale, and increaseScore adds points directly. Once gameEnded is set, OnGUI shows a full-screen
 * dialog and compares the score with the "scoreGrowingDoge" preference. OnGUI relies on the screen
 * sizes and score label cached in Start.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
		
	public bool gameEnded;
	
	private int score;
	
	private GameObject scoreLabel;
	
	private float screenHeight, screenWidth;
	private GUIStyle gameOverStyle;
	private float buttonHeight, buttonWidth;
	private float hp = 1f;

	private Vector3 grow = new Vector3(0.01f,0.01f,0.01f);
	
	public Texture gameOverDialogTexture;
	public Texture recordDialogTexture;
	public Font fatsans;
	
	private bool record;
	
	private GUIStyle barStyle;
	private Texture2D barTexture;
	public Texture2D texture;


	// Use this for initialization
	void Start () {
	
		gameOverStyle = new GUIStyle();
		gameOverStyle.normal.textColor = Color.black;
		gameOverStyle.fontSize = 20;
		gameOverStyle.alignment = TextAnchor.MiddleCenter;
		
		screenHeight = Screen.height;
		screenWidth = Screen.width;
		buttonHeight = screenHeight * 0.3f;
		buttonWidth = screenWidth * 0.4f;
		
		scoreLabel = GameObject.Find("scoreLabel");
	}
	
	/// <summary>
	/// A single 1x1 texture and a single style are created lazily and reused. Each call recolors
	/// the pixel to c and uploads it with Apply, then draws the box with barStyle.
	/// </summary>
	private void drawBar(Rect position,Color c ){
		if (!barTexture)
		{
			barTexture = new Texture2D(1,1);
		}
		
		barTexture.SetPixel(0,0,c);
		barTexture.Apply();
		
		if (barStyle == null)
		{
			barStyle = new GUIStyle();
			barStyle.normal.background = texture;
		}
		
		GUI.Box(position , GUIContent.none , barStyle);
		
	}
	void OnGUI(){
		Debug.Log("hp" + hp );
		//         x,   y,  w,                        h
		GUI.Label( new Rect(0, screenHeight*0.1f, screenWidth*0.15f*hp, screenHeight/10f),texture);
		// Each bar is 15% of the screen width times hp, so at hp 1 on a 1000-pixel screen it is
		// 150 pixels wide. The bars sit at 0, 25, 50 and 75 percent of the height, each a tenth of
		// the screen tall.
		drawBar ( new Rect(0 , 0 , screenWidth*0.15f*hp , screenHeight/10f) , Color.red );
		drawBar ( new Rect(0 , screenHeight*0.25f , screenWidth*0.15f*hp , screenHeight/10f) , Color.blue );
		drawBar ( new Rect(0 , screenHeight*0.5f , screenWidth*0.15f*hp , screenHeight/10f) , Color.green );
		drawBar ( new Rect(0 , screenHeight*0.75f , screenWidth*0.15f*hp , screenHeight/10f) , Color.magenta );
		
		scoreLabel.guiText.text = "Score: " + score;
			
		if (gameEnded)
		{
			Debug.Log("topScore prefs: "+PlayerPrefs.GetInt("scoreGrowingDoge")+"VS score: "+score);
			// The plain game-over branch runs only while no record has been saved. The other
			// branch saves the score and sets record, so on later frames the record dialog keeps
			// showing even though the stored best now equals the score.
			if(PlayerPrefs.GetInt("scoreGrowingDoge") >= score && !record)
			{
				// The button is 4% larger than the screen and offset by 2%, so a tap anywhere
				// returns to MainMenu.
				if ( GUI.Button (new Rect(-screenWidth * 0.02f,
										  -screenHeight * 0.02f,
										  screenWidth * 1.04f, 
										  screenHeight * 1.04f),
										  gameOverDialogTexture ))
				{
					Application.LoadLevel("MainMenu");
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
					Application.LoadLevel("MainMenu");					
				}
				GUI.Label(new Rect(0,-screenHeight*0.1f,screenWidth,screenHeight),
					   						   				   "New record! You've gained " + score + " coins!",gameOverStyle);
			
				PlayerPrefs.SetInt("scoreGrowingDoge",score);
				record = true;
				
			}
		}
	
	}
	
	public void hitFood ( GameObject g ){
		if (gameEnded)
			return;
		
		g.transform.localScale += grow;
		
		Debug.Log((g.transform.localScale.x-0.16f)*100f);
		// Points equal the object's x scale minus 0.16, times 100, rounded up. A scale of 0.245
		// gives ceil(8.5) = 9, so each hit is worth more as the object grows.
		score += Mathf.CeilToInt((g.transform.localScale.x-0.16f)*100f);
	}
	
	public void increaseScore ( int addition ){
		score += addition;
	}
	
	// Update is called once per frame
	void Update () {
		if( Input.GetButton( "Fire1" ) )
		{
			// hp falls by 0.05 per frame held. At 60 fps the bars reach zero width after 20
			// frames, about a third of a second.
			hp -= 0.05f;
		} 
	}
}
