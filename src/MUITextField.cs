using UnityEngine;
using System;

[RequireComponent(typeof(MUITextBounds))]
[RequireComponent(typeof(BitmapTextRenderer))]
public class MUITextField : MUIElement
{
	private delegate MUITextField NextTextFieldGenerator(MUITextField field);
	public delegate void SucessfulPatternMatchCallback();
	public int maxLength = -1;
	public string pattern = String.Empty;
	public string emailPattern = "[_A-Za-z0-9-\\+]+(\\.[_A-Za-z0-9-]+)*@[A-Za-z0-9-]+(\\.[A-Za-z0-9]+)*(\\.[A-Za-z]{2,})";
	private string text = string.Empty;
	private BitmapTextRenderer textfield;
	public MUIButton okButton;
	public bool defocusOnEnter = true;
	public string prefix;
	public MUITextField nextFieldForTab;
	public MUITextField previousFieldForTab;
	internal TouchScreenKeyboardType keyboardType;
	public bool autocorrection = true;
	public bool multiline;
	public bool secure;
	public bool alert;
	public bool emailField;
	public string placeholder;
	private static TouchScreenKeyboard touchScreenKeyboard = null;
	private static MUITextField keyboardFocus = null;
	private MUICallback focusCallback;
	private MUICallback defocusCallback;
	private static int tabFrame = -1;
	private static NextTextFieldGenerator nextFieldGenerator = (MUITextField field) => field.nextFieldForTab;
	private static NextTextFieldGenerator previousFieldGenerator = (MUITextField field) => field.previousFieldForTab;
	private int cursorIndex
	{
		set
		{
		}
	}
	private void Awake()
	{
		if (textfield == null)
		{
			textfield = GetComponent<BitmapTextRenderer>();
		}
	}
	public override void Start()
	{
		base.Start();
	}
	public void SetText(string s)
	{
		UpdateText(s);
		MatchPattern(text, delegate
		{
		});
	}
	private void OnEnable()
	{
	}
	private void OnDisable()
	{
	}
	private void Update()
	{
	}
	private void ParseInputString(string inputString)
	{
	}
	private void ParseCursorMovement()
	{
	}
	private void ParseOtherKeys()
	{
	}
	private void TabPastEnd(NextTextFieldGenerator generator)
	{
	}
	private void MatchPattern(string newText, SucessfulPatternMatchCallback SuccessCallback)
	{
	}
	private void UpdateText(string s)
	{
	}
	private void DecreaseCursorIndex()
	{
	}
	private void IncreaseCursorIndex()
	{
	}
	private void ActivateCursor(bool on)
	{
	}
	public void Focus()
	{
	}
	public void Defocus()
	{
	}
	public void SetFocusCallback(MUICallback callback)
	{
		focusCallback = callback;
	}
	public void SetDefocusCallback(MUICallback callback)
	{
		defocusCallback = callback;
	}
	public override void Replace(string keyIn, object replacement)
	{
	}
}
