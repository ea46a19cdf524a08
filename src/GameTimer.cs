/*
 * Measures level time as Time.timeSinceLevelLoad minus the start time and the time spent paused,
 * and shrinks a time-bar rectangle from that value. GamePlayScript creates the timer, sets its
 * duration through SetTimeDuration, pauses and resumes it with the game, and reads GetElapsedTime
 * when the level ends. Toggle reports each time another full duration has passed.
 */
using UnityEngine;

public class GameTimer : MonoBehaviour {
	
	public UnityEngine.Texture2D	texture_gameplay_timebar_clock;
	public UnityEngine.Texture2D	texture_gameplay_timebar;
	public UnityEngine.Texture2D	texture_gameplay_timerbar_back;
	private UnityEngine.Rect		timebar_rect;
	
	void Awake( )
	{
		this.texture_gameplay_timebar_clock		= (UnityEngine.Texture2D)UnityEngine.Resources.Load("GamePlay/timebar_clock",typeof(UnityEngine.Texture2D));
		this.texture_gameplay_timebar			= (UnityEngine.Texture2D)UnityEngine.Resources.Load("GamePlay/timebar",typeof(UnityEngine.Texture2D));
		this.texture_gameplay_timerbar_back		= (UnityEngine.Texture2D)UnityEngine.Resources.Load("GamePlay/timebar_back",typeof(UnityEngine.Texture2D));
		
		// The bar starts at full texture width. Awake must have loaded this texture before
		// SetTimeDuration reads its width.
		this.timebar_rect = new UnityEngine.Rect(Utils.getX(525f),Utils.getY(25f),Utils.getX(this.texture_gameplay_timebar.width),Utils.getY(this.texture_gameplay_timebar.height));
	}
	
	private double start;
	private double startTime;
	
	public double seconds;
	
	private bool isStarted;
	
	private double start_paused_seconds;
	private double paused_seconds;
	
	public bool isPaused;
	
	private float timeDelay;
	private float offsetx;
	public GameObject timetext;
	
	void Start()
	{
		timetext = GameObject.Find("DisplayTime");
	}
	
	public void ResetTime()
	{
		this.timebar_rect.width = Utils.getX(this.texture_gameplay_timebar.width);
		this.start = Time.timeSinceLevelLoad;
	}
	
	void OnGUI( )
	{
		/* Depth */
		GUI.depth = 2;
		
		// Toggle runs on every GUI call, so its interval bookkeeping advances even though the
		// branch has no action.
		if( this.Toggle( ) && !GamePlayScript.isGameOver )
		{
			//NO ACTION
		}
	}
	
	private void DrawBackground(float x,float y,Texture2D texture_,float offsetX,float offsetY)
	{
		offsetX = texture_.width * (offsetX / 100);
		offsetY = texture_.height * (offsetY / 100);
		GUI.DrawTexture(new Rect(Utils.getX(x),Utils.getY(y),Utils.getX(texture_.width),Utils.getY(texture_.height + offsetY)),texture_);
	}
	
	private void DrawTimeBarBackground(float x,float y,Texture2D texture_,float offsetX,float offsetY)
	{
		offsetX = Utils.getX(texture_.width) * (offsetX / 100);
		offsetY = Utils.getY(texture_.height) * (offsetY / 100);
		
		// The width only shrinks while the timer is started, not paused and the game isn't over.
		// Otherwise the last width stays.
		if( !this.isPaused && !GamePlayScript.isGameOver && this.isStarted )
		{
			//Decreasing width
			this.timebar_rect.width = Utils.getX(this.texture_gameplay_timebar.width) - Utils.getX(offsetx)*((float)(Time.timeSinceLevelLoad - this.start - this.paused_seconds));
			
		}
		
		
		
		GUI.DrawTexture(this.timebar_rect,texture_);
	}
	
	public void reset()
	{
		this.ResetTime();
		
		this.isStarted = false;
		this.isPaused = false;
		
		this.start_paused_seconds = 0;
		this.paused_seconds = 0;
		
		this.start = Time.timeSinceLevelLoad;
		this.startTime = 0;
	}
	
	public void StartTime()
	{
		this.reset();
		this.startTime = 0;
		this.start = Time.timeSinceLevelLoad;
		this.isStarted = true;
		
	}
	
	/// <summary>
	/// Pause only records when it began, and Resume adds the gap to paused_seconds. Started at 10,
	/// paused at 30 and resumed at 40, the elapsed time at 50 is 50 - 10 - 10 = 30.
	/// </summary>
	public void Pause()
	{
		this.start_paused_seconds = Time.timeSinceLevelLoad;
		this.isPaused = true;
	}
	
	public void Resume()
	{
		this.isPaused = false;
		this.paused_seconds += (Time.timeSinceLevelLoad - this.start_paused_seconds);
	}
	
	public void SetTimeDuration(float t)
	{
		this.timeDelay = t;
		// Bar pixels removed per second: a 200-pixel texture over 120 seconds gives about 1.67.
		offsetx = this.texture_gameplay_timebar.width / this.timeDelay;
	}
	
	public void Increment(float t)
	{
		// Moving start later lowers the elapsed time. If start passes the current time, the whole
		// timer is reset.
		this.start = this.start + t;
		
		if( this.start > Time.timeSinceLevelLoad ) { this.reset( ); }
	}
	
	public void Decrement(float t)
	{
		// Moving start earlier adds elapsed time, and a negative start resets the timer.
		this.start = this.start - t;
		
		if( this.start < 0 ) { this.reset( ); }
	}
	
	public int GetElapsedTime()
	{
		// While paused, the last computed value is returned, so the elapsed time stays frozen.
		if(!this.isPaused){
			this.seconds = (Time.timeSinceLevelLoad - this.start - this.paused_seconds);
			return (int)this.seconds;
		}
		return (int)this.seconds;
	}
	
	public bool Toggle()
	{
		if(!this.isPaused){
			
			this.seconds = (int)(Time.timeSinceLevelLoad - this.start - this.paused_seconds);
			// Whole seconds are compared, and startTime moves to the second that fired. With
			// timeDelay 10 this returns true at 10, 20 and 30.
			if(this.seconds - this.startTime >= this.timeDelay){
				this.startTime = this.seconds;
				return true;
			}
			return false;
			
		}	
		
		return false;
	}
}
