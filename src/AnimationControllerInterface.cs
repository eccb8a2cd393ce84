/*
 * Holds the trigger flags and float parameters for a skater's Animator, next to a private Animator
 * reference and three static bail names. The flags fall into four groups: movement, tricks,
 * level-specific and shell-screen. Each Toggle method takes a float for one trigger, and
 * RequestOllieTrick and ClearOllieTrick form a request and clear pair for the ollie. Unity calls
 * Start once before the first Update and then Update every frame. Because Reset is public and
 * matches Unity's message name, the editor also calls it when the component is added or reset.
 */
using UnityEngine;


public class AnimationControllerInterface : MonoBehaviour
{
	// Animation variables 
	private bool reset = false;
	
	// Triggers
	public bool Bail = false;
	public bool Bail_Left = false;
	public bool Bail_Right = false;
	
	public bool Begin = false;
	public bool Kick = false;
	public bool Carve = false;
	public bool Brake = false;
	public bool Stop = false;
	
	public bool Ollie = false;
	
	public bool Grounded = false;
	
	public bool TurnLeft = false;
	public bool TurnRight = false;
	public bool Crouch = false;
	public bool CurbPop = false;
	
	public bool KickFlip = false;
	public bool HeelFlip = false;
	public bool PopShuvIt = false;
	public bool HardFlip = false;
	public bool Varial = false;
	
	public bool LandPrep = false;
	
	//level specific triggers that need to go too animations
	public bool ChinatownStreet = false;
	public bool ChinatownBanks = false;
	public bool ChinatownHalfPipe = false;
    public bool ChinatownStreetAdvanced = false;
    public bool ChinatownTutorial = false;
    public bool DowntownSpot2 = false;
	
	//shell screen  triggers
	public bool Shell_Landing = false;
	public bool Shell_MainMenu = false;
	public bool Shell_Options = false;
	public bool Shell_Character = false;
	public bool Shell_Stats = false;
	public bool Shell_Customize = false;
	public bool Shell_DeckShop = false;
	public bool Shell_DeckPurchase = false;
	public bool Shell_Currency = false;
    public bool Shell_CurrencyList = false;
    public bool Shell_Purchase_Character = false;
    public bool Shell_Purchase_Board = false;
    public bool Shell_Purchase_Sticker = false;
	
	// Float Controls
	public float Speed = 0.0f;
	public float Y_Speed = 0.0f;
	public float Direction = 0.0f;
	public float TurnAngle = 0.0f;
	public float CrouchAmount = 0.0f;
	
	/// <summary>
	/// Private and not marked SerializeField, so Unity never saves or assigns it; only code in this
	/// class can set it.
	/// </summary>
	Animator animator;
	
#region New Skate
	/// <summary>
	/// These are static, so one set of bail names is shared by every instance; all three start
	/// null.
	/// </summary>
	static string bail_forward = null;
    static string bail_left;
    static string bail_right;
#endregion
	
	void Start()
	{
	}
	
	public void Reset()
	{
	}
	
	/// <summary>
	/// The flag is passed by ref, so this method writes to the caller's actual field, not to a
	/// copy, and it also takes a string field name.
	/// </summary>
	private void SetAndResetBool(string field, ref bool variable)
	{
	}
	
	void Update()
	{
	}
	
	public void Toggle_Begin(float on)
	{
	}
	
	public void Toggle_Kick(float on)
	{
	}
	
	public void Toggle_Carve (float on)
	{
	}
	
	public void Toggle_Brake(float on)
	{
	}
	
	public void Toggle_Stop (float on)
	{
	}
	
	public void Toggle_Bail_Left(float on)
	{
	}
	
	public void Toggle_Bail_Right( float on)
	{
	}
	
	public void Toggle_ChinatownBanks( float on )
	{
	}
	
	public void Toggle_ChinatownHalfPipe( float on )
	{
	}

    public void Toggle_ChinatownStreetAdvanced(float on)
    {
    }

    public void Toggle_ChinatownTutorial(float on)
    {
    }

	public void Toggle_ChinatownStreet( float on )
	{
	}

    public void Toggle_DowntownSpot2( float on )
    {
    }
	
	public void RequestOllieTrick()
	{
	}
	
	public void ClearOllieTrick()
	{
	}
}
