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
		animator = GetComponentInChildren<Animator>();
		if (bail_forward == null)
		{
			bail_forward = "Bail";
			bail_left = "Bail_Left";
			bail_right = "Bail_Right";
		}
	}
	
	public void Reset()
	{
		foreach (System.Reflection.FieldInfo field in GetType().GetFields())
		{
			if (field.FieldType == typeof(bool))
				field.SetValue(this, false);
			else if (field.FieldType == typeof(float))
				field.SetValue(this, 0.0f);
		}
		reset = true;
	}
	
	/// <summary>
	/// The flag is passed by ref, so this method writes to the caller's actual field, not to a
	/// copy, and it also takes a string field name.
	/// </summary>
	private void SetAndResetBool(string field, ref bool variable)
	{
		animator.SetBool(field, variable);
		if (variable)
			variable = false;
	}
	
	void Update()
	{
		if (animator == null)
			return;
		
		animator.SetFloat("Speed", Speed);
		animator.SetFloat("Y_Speed", Y_Speed);
		animator.SetFloat("Direction", Direction);
		animator.SetFloat("TurnAngle", TurnAngle);
		animator.SetFloat("CrouchAmount", CrouchAmount);
		
		animator.SetBool("Grounded", Grounded);
		animator.SetBool("TurnLeft", TurnLeft);
		animator.SetBool("TurnRight", TurnRight);
		animator.SetBool("Crouch", Crouch);
		
		SetAndResetBool(bail_forward, ref Bail);
		SetAndResetBool(bail_left, ref Bail_Left);
		SetAndResetBool(bail_right, ref Bail_Right);
		SetAndResetBool("Begin", ref Begin);
		SetAndResetBool("Kick", ref Kick);
		SetAndResetBool("Carve", ref Carve);
		SetAndResetBool("Brake", ref Brake);
		SetAndResetBool("Stop", ref Stop);
		SetAndResetBool("Ollie", ref Ollie);
		SetAndResetBool("CurbPop", ref CurbPop);
		SetAndResetBool("KickFlip", ref KickFlip);
		SetAndResetBool("HeelFlip", ref HeelFlip);
		SetAndResetBool("PopShuvIt", ref PopShuvIt);
		SetAndResetBool("HardFlip", ref HardFlip);
		SetAndResetBool("Varial", ref Varial);
		SetAndResetBool("LandPrep", ref LandPrep);
		
		SetAndResetBool("ChinatownStreet", ref ChinatownStreet);
		SetAndResetBool("ChinatownBanks", ref ChinatownBanks);
		SetAndResetBool("ChinatownHalfPipe", ref ChinatownHalfPipe);
		SetAndResetBool("ChinatownStreetAdvanced", ref ChinatownStreetAdvanced);
		SetAndResetBool("ChinatownTutorial", ref ChinatownTutorial);
		SetAndResetBool("DowntownSpot2", ref DowntownSpot2);
		
		SetAndResetBool("Shell_Landing", ref Shell_Landing);
		SetAndResetBool("Shell_MainMenu", ref Shell_MainMenu);
		SetAndResetBool("Shell_Options", ref Shell_Options);
		SetAndResetBool("Shell_Character", ref Shell_Character);
		SetAndResetBool("Shell_Stats", ref Shell_Stats);
		SetAndResetBool("Shell_Customize", ref Shell_Customize);
		SetAndResetBool("Shell_DeckShop", ref Shell_DeckShop);
		SetAndResetBool("Shell_DeckPurchase", ref Shell_DeckPurchase);
		SetAndResetBool("Shell_Currency", ref Shell_Currency);
		SetAndResetBool("Shell_CurrencyList", ref Shell_CurrencyList);
		SetAndResetBool("Shell_Purchase_Character", ref Shell_Purchase_Character);
		SetAndResetBool("Shell_Purchase_Board", ref Shell_Purchase_Board);
		SetAndResetBool("Shell_Purchase_Sticker", ref Shell_Purchase_Sticker);
	}
	
	public void Toggle_Begin(float on)
	{
		Begin = on > 0;
	}
	
	public void Toggle_Kick(float on)
	{
		Kick = on > 0;
	}
	
	public void Toggle_Carve (float on)
	{
		Carve = on > 0;
	}
	
	public void Toggle_Brake(float on)
	{
		Brake = on > 0;
	}
	
	public void Toggle_Stop (float on)
	{
		Stop = on > 0;
	}
	
	public void Toggle_Bail_Left(float on)
	{
		Bail_Left = on > 0;
	}
	
	public void Toggle_Bail_Right( float on)
	{
		Bail_Right = on > 0;
	}
	
	public void Toggle_ChinatownBanks( float on )
	{
		ChinatownBanks = on > 0;
	}
	
	public void Toggle_ChinatownHalfPipe( float on )
	{
		ChinatownHalfPipe = on > 0;
	}

    public void Toggle_ChinatownStreetAdvanced(float on)
    {
        ChinatownStreetAdvanced = on > 0;
    }

    public void Toggle_ChinatownTutorial(float on)
    {
        ChinatownTutorial = on > 0;
    }

	public void Toggle_ChinatownStreet( float on )
	{
		ChinatownStreet = on > 0;
	}

    public void Toggle_DowntownSpot2( float on )
    {
        DowntownSpot2 = on > 0;
    }
	
	public void RequestOllieTrick()
	{
		Ollie = true;
	}
	
	public void ClearOllieTrick()
	{
		Ollie = false;
	}
}
