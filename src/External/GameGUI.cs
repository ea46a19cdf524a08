/// <summary>
/// Loads a pause-button skin and two field textures from Resources in the constructor. It then
/// draws the pause button on each GUI pass and raises MainMenu_Button_Pause_OnClick when the button
/// is clicked. GamePlayScript owns the instance, subscribes to the event and calls this OnGUI from
/// its own OnGUI, so nothing is drawn except through that call.
/// </summary>
public class GameGUI
{
	//GUI Skins
	public UnityEngine.GUISkin skin_gameplay_button_pause;

	//GUI Textures
	public UnityEngine.Texture2D texture_gameplay_field_coin;
	public UnityEngine.Texture2D texture_gameplay_field_cash;
	
	//offset
	public int timer_offsetX;

	public GameGUI( )
	{
		//GUI Skins
		this.skin_gameplay_button_pause = (UnityEngine.GUISkin)UnityEngine.Resources.Load("GUISkins/Game Play/Button_Pause",typeof(UnityEngine.GUISkin));
		
		//GUI Textures
		this.texture_gameplay_field_coin = (UnityEngine.Texture2D)UnityEngine.Resources.Load("GamePlay/field_coin",typeof(UnityEngine.Texture2D));
		this.texture_gameplay_field_cash = (UnityEngine.Texture2D)UnityEngine.Resources.Load("GamePlay/field_score",typeof(UnityEngine.Texture2D));
	}

	public delegate void OnClickEvent();
	public event OnClickEvent MainMenu_Button_Pause_OnClick;

	public void OnGUI()
	{
		
		// GamePlayScript's static flags grey out the pause button while the game is paused or
		// over, so it can't be pressed again.
		if(GamePlayScript.isGamePaused || GamePlayScript.isGameOver)
		{
			UnityEngine.GUI.enabled = false;
		}
		else
		{
			UnityEngine.GUI.enabled = true;
		}
		
		// Offsets of -10 shrink the button by ten percent. A 100-pixel-wide skin background gives
		// 100 + (-10) = 90 before Utils.getX is applied.
		if(this.DrawButton(Utils.getX(720f),Utils.getY(20f),this.skin_gameplay_button_pause,-10f,-10f))
		{
			this.MainMenu_Button_Pause_OnClick();
		}

		// GUI.enabled is global GUI state. Restoring it keeps the dialogs that GamePlayScript
		// draws later in the same pass clickable.
		UnityEngine.GUI.enabled = true;
	}

	private bool DrawButton(float x,float y,UnityEngine.GUISkin skin_)
	{
		UnityEngine.GUI.skin = skin_;
		return UnityEngine.GUI.Button(new UnityEngine.Rect(x,y,skin_.button.normal.background.width,skin_.button.normal.background.height),"");
	}

	private void DrawBackground(float x,float y,UnityEngine.Texture2D texture_)
	{
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x,y,texture_.width,texture_.height),texture_);
	}

	/// <summary>
	/// offsetX and offsetY are percentages of the skin's normal background size, and only the
	/// adjusted size goes through Utils.getX and Utils.getY. x and y are used as passed.
	/// </summary>
	private bool DrawButton(float x,float y,UnityEngine.GUISkin skin_,float offsetX,float offsetY)
	{
		offsetX = skin_.button.normal.background.width * (offsetX / 100);
		offsetY = skin_.button.normal.background.height * (offsetY / 100);
		UnityEngine.GUI.skin = skin_;
		return UnityEngine.GUI.Button(new UnityEngine.Rect(x,y,Utils.getX(skin_.button.normal.background.width + offsetX),Utils.getY(skin_.button.normal.background.height + offsetY)),"");
	}

	private void DrawBackground(float x,float y,UnityEngine.Texture2D texture_,float offsetX,float offsetY)
	{
		offsetX = texture_.width * (offsetX / 100);
		offsetY = texture_.height * (offsetY / 100);
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x,y,Utils.getX(texture_.width + offsetX),Utils.getY(texture_.height + offsetY)),texture_);
	}
}
