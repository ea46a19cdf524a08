/* What the game's dialogs share: shown or hidden, and their buttons drawn the way GameGUI draws its own */
public class GameDialog
{
	public delegate void OnClickEvent();

	public UnityEngine.GUISkin skin_button;
	public bool isShown;

	public GameDialog( )
	{
		// Every dialog button is drawn with this skin, loaded once per dialog from Resources.
		this.skin_button = (UnityEngine.GUISkin)UnityEngine.Resources.Load("GUISkins/Game Play/Button_Menu",typeof(UnityEngine.GUISkin));
	}

	public void Show()
	{
		this.isShown = true;
	}

	public void Hide()
	{
		this.isShown = false;
	}

	/* Buttons stand in a column in the middle, row 0 at the top, clear of the pause button */
	protected bool DrawButton(int row,string text)
	{
		// Sizes come from the skin's button background: twice its width, its height; e.g. a 100 by
		// 60 background gives a 200-wide button whose x is 300 on the 800-wide layout, before
		// Utils.getX and getY scale it.
		float width = this.skin_button.button.normal.background.width * 2;
		float height = this.skin_button.button.normal.background.height;
		// GUI.skin is global and stays set to this skin after the call.
		UnityEngine.GUI.skin = this.skin_button;
		// Rows are 80 apart from 140 down, so row 2 starts at y 300.
		return UnityEngine.GUI.Button(new UnityEngine.Rect(Utils.getX(400f - width / 2),Utils.getY(140f + row * 80f),Utils.getX(width),Utils.getY(height)),text);
	}
}

public class GamePauseDialog : GameDialog
{
	public event OnClickEvent Button_Resume_OnClick;
	public event OnClickEvent Button_Restart_OnClick;
	public event OnClickEvent Button_MainMenu_OnClick;

	public void OnGUI()
	{
		// Each click raises its event within the same OnGUI call.
		if(this.DrawButton(0,"Resume")) { this.Button_Resume_OnClick(); }
		if(this.DrawButton(1,"Restart")) { this.Button_Restart_OnClick(); }
		if(this.DrawButton(2,"Main Menu")) { this.Button_MainMenu_OnClick(); }
	}
}

public class GameOverDialog : GameDialog
{
	public event OnClickEvent Button_Restart_OnClick;
	public event OnClickEvent Button_MainMenu_OnClick;
	public event OnClickEvent Button_Next_OnClick;
	public event OnClickEvent Audio_Star;

	/* Nothing in this dialog moves */
	public void Update()
	{
	}

	public void OnGUI()
	{
		if(this.DrawButton(0,"Next")) { this.Button_Next_OnClick(); }
		if(this.DrawButton(1,"Restart")) { this.Button_Restart_OnClick(); }
		if(this.DrawButton(2,"Main Menu")) { this.Button_MainMenu_OnClick(); }
	}
}

public class ConfirmationExitDialog : GameDialog
{
	public event OnClickEvent Exit_Button_Yes_OnClick;
	public event OnClickEvent Exit_Button_No_OnClick;

	public void OnGUI()
	{
		if(this.DrawButton(0,"Yes")) { this.Exit_Button_Yes_OnClick(); }
		if(this.DrawButton(1,"No")) { this.Exit_Button_No_OnClick(); }
	}
}

public class ConfirmationRestartDialog : GameDialog
{
	public event OnClickEvent Restart_Button_Yes_OnClick;
	public event OnClickEvent Restart_Button_No_OnClick;

	public void OnGUI()
	{
		if(this.DrawButton(0,"Yes")) { this.Restart_Button_Yes_OnClick(); }
		if(this.DrawButton(1,"No")) { this.Restart_Button_No_OnClick(); }
	}
}
