/*
 * Runs the shop scene: it draws a wobbling grid of upgrades for one need section, confirms a
 * purchase in a popup and writes the result to PlayerPrefs. Start reads the saved section, picks
 * the matching texture and price arrays, builds styles and computes layout from the screen size.
 * OnGUI draws the tiles each frame; a click calls promptDialog, which stores the index and price
 * and opens the dialog. ConfirmDialog then calls buyNewDoge or buyAndReturn, and NoMoneyDialog
 * offers the minigame instead. Update swings rotAngle between -6 and 6, which tilts every tile,
 * and shows the stored money.
 */
using UnityEngine;
using UIHelper;


public class ShopProgress : MonoBehaviour {

	private int score = 0; //The player's score.
	private GameObject scoreLabel;

	/// <summary>
	/// Added to a food object's scale on each hitFood call, so each axis grows by 0.01 per hit.
	/// </summary>
	private Vector3 grow = new Vector3(0.01f, 0.01f, 0.01f);

	//Game object variables
	public bool gameEnded = false;
	
	//Dimensions for scaling texts and buttons
	private float screenHeight;
	private float screenWidth;

	//GUIStyles
	private GUIStyle gameOverStyle;
	private GUIStyle fatsansStyle;

	//Button dimensions
	private float buttonHeight;
	private float buttonWidth;

	//GUI Textures and font
	public Texture gameOverDialogTexture;
	public Texture recordDialogTexture;
	public Font fatsans;


	/// <summary>
	/// Upper bound for each stat in PlayerPrefs; buyAndReturn clamps to it and buyNewDoge fills all
	/// four stats to it.
	/// </summary>
	private float maxValue = 100;

	public GUISkin dogeButton;
	public GUISkin backButton;
	public GUISkin shopButton;
	public GUISkin shopDialog;
	public GUISkin dialogButton;

	public Sprite sprite;

	public enum Section{
		SOCIAL,
		LOVE,
		ENERGY,
		FUN
	};
	
	/// <summary>
	/// Stored as an int under "dogeState"; DEAD switches OnGUI to the single new-doge offer.
	/// </summary>
	public enum DogeState{
		DEFAULT,
		BIRD,
		LION,
		LIONEL,
		SEAL,
		DEAD
	};

	/// <summary>
	/// Each price array lines up by index with the texture array of the same section, so tile i
	/// shows textures[i] and costs prices[i]; a price array must be at least as long as its texture
	/// array or OnGUI indexes past its end.
	/// </summary>
	public int[] socialPrices;
	public int[] lovePrices;
	public int[] energyPrices;
	public int[] funPrices;

	/// <summary>
	/// Points at one of the four section price arrays, chosen in Start.
	/// </summary>
	private int[] prices;

	private int chosenIndex;

	private string subtitle = "";


	/// <summary>
	/// Cost of a new doge; OnGUI uses it instead of prices[0] while the state is DEAD.
	/// </summary>
	public int dogePrice;

	private GUIStyle currStyle;
	
	private GUIStyle funkyStyleGreen;
	private GUIStyle funkyStyleRed;
	private GUIStyle titleStyle;
	private GUIStyle subtitleStyle;
	private GUIStyle priceStyle;
	private GUIStyle noteStyle;
	private GUIStyle barStyle;
	
	
	private int framesCount = 0;
	
	private GameObject doge1;
	private GameObject doge2;
	
	private float rotAngle = 0f;

	private bool record;

	private float barHeight;
	
	public Texture2D socialTexture;
	public Texture2D loveTexture;
	public Texture2D energyTexture;
	public Texture2D funTexture;
	public Texture2D coinTexture;
	public Texture2D coinTexture2;
	public Texture2D backTexture;
	public Texture2D noTexture;

	//textures
	public Texture2D[] socialTextures;
	public Texture2D[] loveTextures;
	public Texture2D[] energyTextures;
	public Texture2D[] funTextures;

	public Texture2D newDogeTexture;

	public Sprite socialSprite;
	public Sprite loveSprite;
	public Sprite energySprite;
	public Sprite funSprite;


	/// <summary>
	/// Computed in Start before screenWidth is read from the screen.
	/// </summary>
	private float coinOffsetY;

	private Texture2D[] textures;

	private Texture2D barTexture;

	private Color brownish;

	/// <summary>
	/// Points the GUI matrix turns around for each tile: pivot1 to pivot3 sit on the top row (left,
	/// right, middle via pivot5), pivot2, pivot4 and pivot6 on the bottom row.
	/// </summary>
	private Vector2 pivot1;
	private Vector2 pivot2;
	private Vector2 pivot3;
	private Vector2 pivot4;
	private Vector2 pivot5;
	private Vector2 pivot6;

	private Vector2 pivotBack;

	private MoveDirection moveDirection = MoveDirection.CW;

	/// <summary>
	/// Shown in place of the "+N" gain on tiles whose purchase changes the doge's form.
	/// </summary>
	private string transforming = "transforming\nyour doge!";

	private SpriteRenderer dogeRenderer;

	/// <summary>
	/// Set by promptDialog and cleared by the dialog buttons; while true OnGUI opens a window each
	/// frame.
	/// </summary>
	private bool showDialog = false;
	/// <summary>
	/// Integer form of Section; it stays 0 (SOCIAL) when no "shopSection" key is saved.
	/// </summary>
	private int section;

	private Color grayHalfTransparent;

	/// <summary>
	/// Price of the tile last clicked; both dialogs and both purchase paths read it.
	/// </summary>
	private int chosenPrice = 0;



	private enum MoveDirection{
		CW,
		CCW
	};
	
	
	private string x; 

	private AndroidJavaObject jo;

	private float xLabelOffset;

	// Use this for initialization
	void Start () {

		// Shared Android object used for the ad calls; the ad helpers skip the call when it is
		// null.
		jo = DelegateMenu.jo;

		doge2 = GameObject.Find("doge2");

		dogeRenderer = doge2.GetComponent("SpriteRenderer") as SpriteRenderer;

		grayHalfTransparent = new Color();
		grayHalfTransparent.r = 0.1f;
		grayHalfTransparent.g = 0.1f;
		grayHalfTransparent.b = 0.1f;
		grayHalfTransparent.a = 0.99f;
		
		chosenPrice = 0;

		showDialog = false;

		coinOffsetY = -screenWidth*0.03f;

		brownish = new Color(1.0f, 1.0f, 0.5f, 1.0f);

		//get the recently active section
		section = PlayerPrefs.GetInt("shopSection", section);

		// Only the four Section values pick arrays; any other saved number leaves textures, prices
		// and subtitle unset.
		switch(section){
		case (int)Section.SOCIAL:
			textures = socialTextures;
			prices = socialPrices;
			subtitle = "social";
			break;
		case (int)Section.LOVE:
			textures = loveTextures;
			prices = lovePrices;
			subtitle = "love";
			break;
		case (int)Section.ENERGY:
			textures = energyTextures;
			prices = energyPrices;
			subtitle = "energy";
			break;
		case (int)Section.FUN:
			textures = funTextures;
			prices = funPrices;
			subtitle = "fun";
			break;	
		}

		
		funkyStyleGreen = new GUIStyle();
		funkyStyleGreen.normal.textColor = new Color(0.0f, 0.9f, 0.0f);
		// Font sizes scale by Constants.fontScale, so a base of 25 becomes (int)(25 * 1.8) = 45.
		funkyStyleGreen.fontSize = (int)(25.0f*Constants.fontScale);
		funkyStyleGreen.alignment = TextAnchor.UpperCenter;
		funkyStyleGreen.fontStyle = FontStyle.Bold;

		funkyStyleRed = new GUIStyle();
		funkyStyleRed.normal.textColor = Color.red;
		funkyStyleRed.fontSize = (int)(13.0f*Constants.fontScale);
		funkyStyleRed.alignment = TextAnchor.UpperCenter;
		funkyStyleRed.font = fatsans;
		
		titleStyle = new GUIStyle();
		titleStyle.normal.textColor = Color.yellow;
		titleStyle.fontSize = (int)(20.0f*Constants.fontScale);
		titleStyle.alignment = TextAnchor.UpperCenter;
		titleStyle.font = fatsans;
		
		subtitleStyle = new GUIStyle();
		subtitleStyle.normal.textColor = brownish;
		subtitleStyle.fontSize =(int)(20.0f*Constants.fontScale);
		subtitleStyle.alignment = TextAnchor.MiddleCenter;
		subtitleStyle.font = fatsans;

		noteStyle = new GUIStyle();
		noteStyle.normal.textColor = brownish;
		noteStyle.fontSize =(int)(18.0f*Constants.fontScale);
		noteStyle.alignment = TextAnchor.MiddleCenter;

		priceStyle = new GUIStyle();
		priceStyle.normal.textColor = Color.yellow;
		priceStyle.fontSize =(int)(20.0f*Constants.fontScale);
		priceStyle.alignment = TextAnchor.UpperRight;
		priceStyle.font = fatsans;

		screenHeight = Screen.height;
		screenWidth = Screen.width;
		// Sizes follow the screen; on a 1080-wide screen buttonWidth is 291.6 and buttonHeight
		// 204.12, both from the width, so tiles keep their shape on any height.
		barHeight = screenHeight/16.95f;
		buttonHeight = screenWidth*0.189f;
		buttonWidth = screenWidth*0.27f;
		// Offset of the "+N" label inside a tile; OnGUI zeroes it for "transforming" tiles and
		// resets it at the end of each frame.
		xLabelOffset = buttonWidth*0.4f;
		
		scoreLabel = GameObject.Find("scoreLabel");

		brownish = new Color(0.8627f, 0.6588f, 0.4941f, 1.0f);
		
		pivot1 = new Vector2(screenWidth*0.05f+buttonWidth/2, screenHeight*0.3f+buttonHeight/2);
		pivot2 = new Vector2(screenWidth*0.05f+buttonWidth/2, screenHeight*0.65f+buttonHeight/2);
		pivot3 = new Vector2(screenWidth-screenWidth*0.33f+buttonWidth/2, screenHeight*0.3f+buttonHeight/2);
		pivot4 = new Vector2(screenWidth*0.36f+buttonWidth/2, screenHeight*0.65f+buttonHeight/2);
		pivot5 = new Vector2(screenWidth*0.36f+buttonWidth/2, screenHeight*0.3f+buttonHeight/2);
		pivot6 = new Vector2(screenWidth-screenWidth*0.3f+buttonWidth*0.8f/2, screenHeight*0.65f+buttonHeight*0.65f/2);
		
		pivotBack = new Vector2(screenWidth*0.03f+buttonWidth*0.8f/2, screenHeight*0.03f+buttonHeight*0.65f/2);
	}

	/// <summary>
	/// Maps a price to a stat gain in steps: up to 500 gives 25, up to 1000 gives 50, up to 1500
	/// gives 75, anything above gives 100; for example 750 gives 50 and 1600 gives 100.
	/// </summary>
	private int getIncFromPrice(int price){
		int inc = 0;

		if(price <= 500){
			inc = 25;
		}else if(price <= 1000){
			inc = 50;
		}else if(price <= 1500){
			inc = 75;
		}else{
			inc = 100;
		}

		return inc;

	}

	/// <summary>
	/// Applies a bought item to the section's stat, then loads the Game scene. Money is taken, and
	/// the doge's form may change, only when the stored money covers chosenPrice. The form changes
	/// mirror the "transforming" labels in OnGUI: social tiles 2 and 3 give LION and LIONEL, fun
	/// tiles 3 and 4 give SEAL and BIRD.
	/// </summary>
	private void buyAndReturn(int section){

		string stat;
		int inc = getIncFromPrice(chosenPrice);

		switch(section){

		case (int)Section.SOCIAL:
			stat = "social";
			break;
		case (int)Section.LOVE:
			stat =  "love";
			break;
		case (int)Section.ENERGY:
			stat = "energy";
			break;
		case (int)Section.FUN:
			stat =  "fun";
			break;
		default:
			stat = "social";
			break;

		}

		Debug.Log (stat+" grown by "+inc);


		//minus money
		if(PlayerPrefs.GetInt("money") < chosenPrice){
			Debug.Log("not enough money!");
		}else{

			if(stat == "social"){
				if(chosenIndex == 2){
					PlayerPrefs.SetInt("dogeState", (int)DogeState.LION);
				}else if (chosenIndex == 3){
					PlayerPrefs.SetInt("dogeState", (int)DogeState.LIONEL);
				}
			}

			if(stat == "fun"){
				if(chosenIndex == 3){
					PlayerPrefs.SetInt("dogeState", (int)DogeState.SEAL);
				}else if (chosenIndex  == 4){
					PlayerPrefs.SetInt("dogeState", (int)DogeState.BIRD);
				}
			}


			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-chosenPrice);
		}


		// Caps the stat at maxValue: a stat of 90 plus a gain of 25 gives 115, so 100 is stored.
		if(PlayerPrefs.GetFloat(stat)+inc > maxValue){
			PlayerPrefs.SetFloat(stat, maxValue);
		}else{

			PlayerPrefs.SetFloat(stat, PlayerPrefs.GetFloat(stat)+inc);
		}

		Debug.Log ("dogestate: " + PlayerPrefs.GetInt("dogeState"));

		Application.LoadLevel("Game");


	}

	/// <summary>
	/// Resets the doge from DEAD to DEFAULT with all stats full; it checks no money itself, since
	/// OnGUI opens ConfirmDialog only when chosenPrice is no more than the stored money.
	/// </summary>
	private void buyNewDoge(){
		PlayerPrefs.SetInt("dogeState", (int)DogeState.DEFAULT);
		//minus money

		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-chosenPrice);

		PlayerPrefs.SetFloat("social", maxValue);
		PlayerPrefs.SetFloat("love", maxValue);
		PlayerPrefs.SetFloat("energy", maxValue);
		PlayerPrefs.SetFloat("fun", maxValue);
	}

	private void back(){
		Application.LoadLevel("Game");

		Methods.hideAd(jo);
	}

	/// <summary>
	/// Records the clicked tile and its price for the dialog and shows the ad; the dialog itself
	/// opens on the next OnGUI pass.
	/// </summary>
	private void promptDialog(int index){

		chosenIndex = index;

		showDialog = true;

		chosenPrice = prices[index];

		Methods.showAd(jo);
	}


	/// <summary>
	/// Gain shown on the sixth tile: the price as a percent of 20000, times 5, rounded up; a price
	/// of 3000 is 15 percent, giving 75.
	/// </summary>
	private int getIncrement(float price){
	
		float percentage = (price/20000)*100;

		//that comes for an inc of 5%!

		return Mathf.CeilToInt(percentage*5);
	}



	void OnGUI ()
	{

		GUI.skin = backButton;

		// Each rotated block is paired with the opposite rotation afterwards, so the tilt of one
		// widget does not carry into the next.
		GUIUtility.RotateAroundPivot(rotAngle, pivotBack);
		
		if (
			GUI.Button (
				new Rect (
					screenWidth*0.03f,
					screenHeight*0.03f,
					buttonWidth*0.7f,
					buttonHeight*0.5f ),
				""
			)
			) {
			back();
		}

		GUIUtility.RotateAroundPivot(-rotAngle, pivotBack);

		GUI.skin = shopButton;


		// A dead doge replaces the whole grid with one large offer; its click passes index 0, but
		// the dialog block below swaps in dogePrice.
		if(PlayerPrefs.GetInt("dogeState") == (int)DogeState.DEAD){
			//show only the new doge

			if (
				GUI.Button (
					new Rect (
						screenWidth*0.23f,
						screenHeight*0.2f,
						buttonWidth*2f,
						buttonHeight*1.9f ),
					newDogeTexture
				)
				) {
				promptDialog(0);
			}

			GUI.Label(
				new Rect(
					screenWidth *0.49f,
					screenHeight *0.21f ,
					buttonWidth,
					buttonHeight
				),
				dogePrice.ToString(),
				priceStyle
			);

			GUI.Label(
				new Rect(
					screenWidth *0.232f,
					screenHeight *0.17f ,
					buttonWidth*0.3f,
					buttonHeight*0.3f
				),
				coinTexture
			);

		}else{

			// Each frame starts green; tiles that show "transforming" switch it to red, and the
			// red stays for any later tile in the same frame.
			currStyle = funkyStyleGreen;

			GUI.Label(
				new Rect(0, screenHeight*0.02f, screenWidth, buttonHeight),
				subtitle,
				subtitleStyle
			);

			// Each tile is drawn only when the section has that many textures, so sections with
			// fewer items show fewer tiles.
			if(textures.Length > 0){
			
				GUIUtility.RotateAroundPivot(rotAngle, pivot1);
				
				if (
					GUI.Button (
						new Rect (
							screenWidth*0.05f,
							screenHeight*0.25f,
							buttonWidth,
							buttonHeight ),
						textures[0]
					)
					) {
					promptDialog(0);
				}
				
				GUI.Label(
					new Rect(
						screenWidth *0.05f,
						screenHeight *0.25f ,
						buttonWidth,
						buttonHeight
					),
					prices[0].ToString(),
					priceStyle
				);
				
				GUI.Label(
					new Rect(screenWidth *0.05f, screenHeight*0.21f , buttonWidth*0.3f, buttonHeight*0.3f),
					coinTexture
				);
				
				// Tilts the gain label a further 10 degrees on top of the wobble, then undoes only
				// that extra turn.
				GUIUtility.RotateAroundPivot(10f, pivot1);
				GUI.Label(
					new Rect(screenWidth *0.05f+xLabelOffset, screenHeight*0.25f+buttonHeight/2 , buttonWidth, buttonHeight),
					"+"+getIncFromPrice(prices[0]),
					currStyle
				);
				GUIUtility.RotateAroundPivot(-10f, pivot1);
				
				GUIUtility.RotateAroundPivot(-rotAngle, pivot1);

			}
			
			if(textures.Length > 1){
				GUIUtility.RotateAroundPivot(rotAngle, pivot5);
				
				if (
					GUI.Button (
						new Rect (
							screenWidth*0.36f,
							screenHeight*0.25f,
							buttonWidth,
							buttonHeight ),
						textures[1]
					)
					) {
					promptDialog(1);
				}
				
				GUI.Label(
					new Rect(
						screenWidth *0.36f,
						screenHeight *0.25f ,
						buttonWidth,
						buttonHeight
					),
					prices[1].ToString(),
					priceStyle
				);
				
				GUI.Label(
					new Rect(screenWidth *0.36f, screenHeight*0.21f , buttonWidth*0.3f, buttonHeight*0.3f),
					coinTexture
				);
				
				GUIUtility.RotateAroundPivot(10f, pivot5);
				GUI.Label(
					new Rect(screenWidth *0.36f+xLabelOffset, screenHeight*0.25f+buttonHeight/2 , buttonWidth, buttonHeight),
					"+"+getIncFromPrice(prices[1]),
					currStyle
				);
				GUIUtility.RotateAroundPivot(-10f, pivot5);
				
				GUIUtility.RotateAroundPivot(-rotAngle, pivot5);
			}
			
			if(textures.Length > 2){
				GUIUtility.RotateAroundPivot(rotAngle, pivot3);
				
				if (
					GUI.Button (
						new Rect (
							screenWidth-screenWidth*0.33f,
							screenHeight*0.25f,
							buttonWidth,
							buttonHeight ),
						textures[2]
					)
					) {
					promptDialog(2);
				}
				
				GUI.Label(
					new Rect(
						screenWidth-screenWidth*0.33f,
						screenHeight *0.25f ,
						buttonWidth,
						buttonHeight
					),
					prices[2].ToString(),
					priceStyle
				);
				
				GUI.Label(
					new Rect(screenWidth-screenWidth*0.33f, screenHeight*0.21f , buttonWidth*0.3f, buttonHeight*0.3f),
					coinTexture
				);

				// The social section's third item changes the doge's form, so this tile shows the
				// "transforming" text in red with no offset.
				if(section == (int)Section.SOCIAL){
					currStyle = funkyStyleRed;
					xLabelOffset = 0;
				}
				
				GUIUtility.RotateAroundPivot(10f, pivot3);
				GUI.Label(
					new Rect(screenWidth-screenWidth*0.33f+xLabelOffset, screenHeight*0.25f+buttonHeight/2 , buttonWidth, buttonHeight),
					((section!=(int)Section.SOCIAL) ? "+"+getIncFromPrice(prices[2]) : transforming),
					currStyle
				);
				GUIUtility.RotateAroundPivot(-10f, pivot3);
				
				GUIUtility.RotateAroundPivot(-rotAngle, pivot3);
			}
			
			if(textures.Length > 3){
				GUIUtility.RotateAroundPivot(rotAngle, pivot2);
				
				if (
					GUI.Button (
						new Rect (
							screenWidth*0.05f,
							screenHeight*0.65f,
							buttonWidth,
							buttonHeight ),
						textures[3]
					)
					) {
					promptDialog(3);
				}
				
				GUI.Label(
					new Rect(
						screenWidth *0.05f,
						screenHeight *0.65f ,
						buttonWidth,
						buttonHeight
					),
					prices[3].ToString(),
					priceStyle
				);
				
				GUI.Label(
					new Rect(screenWidth *0.05f, screenHeight*0.61f , buttonWidth*0.3f, buttonHeight*0.3f),
					coinTexture
				);

				// Both the social and the fun section change the doge's form with their fourth
				// item.
				if((section == (int)Section.SOCIAL) || (section == (int)Section.FUN)){
					currStyle = funkyStyleRed;
					xLabelOffset = 0;
				}
				
				GUIUtility.RotateAroundPivot(10f, pivot2);
				GUI.Label(
					new Rect(screenWidth *0.05f+xLabelOffset, screenHeight*0.65f+buttonHeight/2 , buttonWidth, buttonHeight),
					((section!=(int)Section.SOCIAL && section!=(int)Section.FUN) ? "+"+getIncFromPrice(prices[3]) : transforming),
					currStyle
				);
				GUIUtility.RotateAroundPivot(-10f, pivot2);
				
				GUIUtility.RotateAroundPivot(-rotAngle, pivot2);
			}
			
			if(textures.Length > 4){
				GUIUtility.RotateAroundPivot(rotAngle, pivot4);
				
				if (
					GUI.Button (
						new Rect (
							screenWidth*0.36f,
							screenHeight*0.65f,
							buttonWidth,
							buttonHeight ),
						textures[4]
					)
					) {
					promptDialog(4);
				}
				
				GUI.Label(
					new Rect(
						screenWidth *0.36f,
						screenHeight *0.65f ,
						buttonWidth,
						buttonHeight
					),
					prices[4].ToString(),
					priceStyle
				);
				
				GUI.Label(
					new Rect(screenWidth *0.36f, screenHeight*0.61f , buttonWidth*0.3f, buttonHeight*0.3f),
					coinTexture
				);

				if(section == (int)Section.FUN){
					currStyle = funkyStyleRed;
					xLabelOffset = 0;
				}
				
				GUIUtility.RotateAroundPivot(10f, pivot4);
				GUI.Label(
					new Rect(screenWidth *0.36f+xLabelOffset, screenHeight*0.65f+buttonHeight/2 , buttonWidth, buttonHeight),
					((section!=(int)Section.FUN) ? "+"+getIncFromPrice(prices[4]) : transforming),
					currStyle
				);
				GUIUtility.RotateAroundPivot(-10f, pivot4);
				
				GUIUtility.RotateAroundPivot(-rotAngle, pivot4);
			}
			
			if(textures.Length > 5){
				GUIUtility.RotateAroundPivot(rotAngle, pivot6);
				
				if (
					GUI.Button (
						new Rect (
							screenWidth-screenWidth*0.33f,
							screenHeight*0.65f,
							buttonWidth,
							buttonHeight ),
						textures[5]
					)
					) {
					promptDialog(5);
				}
				
				GUI.Label(
					new Rect(
						screenWidth-screenWidth*0.33f,
						screenHeight *0.65f ,
						buttonWidth,
						buttonHeight
					),
					prices[5].ToString(),
					priceStyle
				);
				
				GUI.Label(
					new Rect(screenWidth-screenWidth*0.33f+xLabelOffset, screenHeight*0.6f , buttonWidth*0.3f, buttonHeight*0.3f),
					coinTexture
				);

				// The sixth tile shows its gain from getIncrement in the default style, with no
				// extra tilt.
				GUI.Label(
					new Rect(screenWidth-screenWidth*0.33f, screenHeight*0.6f , buttonWidth*0.3f, buttonHeight*0.3f),
					"+"+getIncrement(prices[5])
				);
				
				GUIUtility.RotateAroundPivot(-rotAngle, pivot6);
			}

		}

		GUI.skin = null;
		// Restores the label offset for the next frame after the social or fun branches set it to
		// 0.
		xLabelOffset = buttonWidth*0.1f;

		if(showDialog){

			int currMoney = PlayerPrefs.GetInt("money");

			// In the dead state the price always comes from dogePrice, whatever tile index was
			// recorded.
			if(PlayerPrefs.GetInt("dogeState") == (int)DogeState.DEAD){
				chosenPrice = dogePrice;
			}

			GUI.WindowFunction dialog;

			// The dialog type is decided every frame, so money gained while it is open can switch
			// it from NoMoneyDialog to ConfirmDialog.
			if(chosenPrice > currMoney){
				dialog = NoMoneyDialog;
			}else{
				dialog = ConfirmDialog;
			}

		
			GUI.Window(0, new Rect(screenWidth*0.25f, screenHeight*0.25f, screenWidth*0.5f, screenHeight*0.5f), dialog, "");


		}


	}

	/// <summary>
	/// Draws a rectangle filled with one colour. A single 1x1 texture is reused and recoloured on
	/// each call, and the style made on the first call keeps pointing at that texture, so a new
	/// colour shows without a new style.
	/// </summary>
	private void drawBg(Rect position, Color c){

		if(barTexture == null)
			barTexture = new Texture2D(1, 1);
		
		barTexture.SetPixel(0, 0, c);
		
		barTexture.Apply ();
		
		if (barStyle == null) {
			barStyle = new GUIStyle ();
			barStyle.normal.background = barTexture;
		}


		GUI.Box(position, GUIContent.none, barStyle);
	}

	private void NoMoneyDialog(int windowID){


		// Window contents are placed relative to the window, so this screen-sized fill is clipped
		// to the window and darkens its whole area.
		drawBg(new Rect(0, 0, screenWidth, screenHeight), grayHalfTransparent);
		
		GUI.Label(new Rect(0, screenHeight *0.03f, screenWidth*0.5f, screenHeight*0.2f), "Not enough money!", titleStyle);

		GUI.Label(
			new Rect(screenWidth*0.2f, screenHeight *0.1f, screenWidth*0.2f, screenHeight*0.2f),
			coinTexture
		);

		GUI.Label(
			new Rect(screenWidth*0.2f, screenHeight *0.1f, screenWidth*0.2f, screenHeight*0.2f),
			noTexture
		);

		// The shortfall is the price minus the stored money: a price of 800 with 300 coins shows
		// "you need 500 more coins".
		GUI.Label(new Rect(0, screenHeight *0.22f, screenWidth*0.5f, screenHeight*0.2f), "you need "+(chosenPrice - PlayerPrefs.GetInt("money"))+" more coins", noteStyle);

		GUI.skin = dialogButton;
		
		// The alignment is set on the shared skin asset, so it is restored to LowerCenter after
		// the buttons to leave the skin as other code expects it.
		dialogButton.button.alignment = TextAnchor.MiddleCenter;
		
		if(GUI.Button(new Rect(0, screenHeight*0.375f, screenWidth*0.25f, screenHeight*0.125f), "play minigame!")){
			// Saves the target amount for the minigame scene before loading it.
			PlayerPrefs.SetInt("neededMoney", chosenPrice);
			Methods.hideAd(jo);
			Application.LoadLevel("GrowingDogeMinigame");
		}
		
		
		if(GUI.Button(new Rect(screenWidth*0.25f, screenHeight*0.375f, screenWidth*0.25f, screenHeight*0.125f), "back")){
			Methods.hideAd(jo);
			showDialog = false;
		}
		
		dialogButton.button.alignment = TextAnchor.LowerCenter;
	}

	private void ConfirmDialog(int windowID){

	

		drawBg(new Rect(0, 0, screenWidth, screenHeight), grayHalfTransparent);

		GUI.Label(new Rect(0, screenHeight *0.1f, screenWidth*0.5f, screenHeight*0.5f), "Buy this for "+chosenPrice+"?", titleStyle);


		GUI.Label(
			new Rect(screenWidth*0.08f, screenHeight *0.25f, screenWidth*0.18f, screenHeight*0.18f),
			coinTexture
		);
		
		GUI.Label(
			new Rect(screenWidth*0.33f, screenHeight *0.25f, screenWidth*0.2f, screenHeight*0.2f),
			noTexture
		);


		GUI.skin = dialogButton;


		if(GUI.Button(new Rect(0, screenHeight*0.25f, screenWidth*0.25f, screenHeight*0.25f), "purchase")){

			Methods.hideAd(jo);
			showDialog = false;
			
			// A dead doge takes the new-doge path, which stays in this scene; any other state goes
			// through buyAndReturn, which loads Game.
			if(PlayerPrefs.GetInt("dogeState") == (int)DogeState.DEAD){
				buyNewDoge();
			}else{
				buyAndReturn(section);
			}
			
		}

		if(GUI.Button(new Rect(screenWidth*0.25f, screenHeight*0.25f, screenWidth*0.25f, screenHeight*0.25f), "cancel")){
			showDialog = false;
			Methods.hideAd(jo);

		}



	}

	public void hitFood (GameObject g){
	
		if(gameEnded){
			return;
		}
		
		//scale the food as well!
		
		g.transform.localScale += grow;
		
		
		// Adds points by how far the x scale is above 0.16, times 100 and rounded up, so each hit
		// is worth more as the food grows.
		score += Mathf.CeilToInt((g.transform.localScale.x -0.16f)*100);
		
	}
	
	public void increaseScore(int addition){
		score += addition;
	}

	void Update () {
	


		// Shows the stored money rather than the score field.
		scoreLabel.guiText.text = PlayerPrefs.GetInt("money").ToString();
		
		if(framesCount > 1000){
			framesCount = 0;
		}
		
		
		// Flips direction at the limits: the angle moves 0.75 per frame, so from 0 it takes 8
		// frames to reach -6 before turning back.
		if(rotAngle <= -6f){
			moveDirection = MoveDirection.CCW;
		}else if(rotAngle >= 6f){
			moveDirection = MoveDirection.CW;
		}
		
		if(moveDirection == MoveDirection.CW)
			rotAngle -=0.75f;
		else
			rotAngle +=0.75f;
		
		
		
		// Rotate adds rotAngle to the current rotation each frame, so the doge swings back and
		// forth by the running sum of these steps.
		doge2.transform.Rotate(0,0, rotAngle);
		
	}
}
