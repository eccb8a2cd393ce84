/*
 * Editable text field drawn through a BitmapTextRenderer. A click focuses it, and the static
 * keyboardFocus allows only one focused field at a time. Only the focused field reads the keyboard
 * in Update: typed characters, backspace, enter, arrows, Home, End, Tab and Delete. Text is kept
 * here unmasked, while the renderer shows the prefix plus the text or asterisks. Enter checks the
 * text against a pattern before clicking okButton.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(MUITextBounds))]
[RequireComponent(typeof(BitmapTextRenderer))]
public class MUITextField : MUIElement
{
	private delegate MUITextField NextTextFieldGenerator(MUITextField field);
	public delegate void SucessfulPatternMatchCallback();
	/// <summary>
	/// A negative value means no length limit.
	/// </summary>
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
	/// <summary>
	/// The renderer's cursor counts the prefix, and this converts it to an index into text.
	/// Example: prefix "&gt; " with renderer index 4 gives 2. The setter clamps to 0..text.Length
	/// before adding the prefix length back.
	/// </summary>
	private int cursorIndex
	{
		get
		{
			return textfield.cursorIndex - (prefix ?? "").Length;
		}
		set
		{
			textfield.cursorIndex = Mathf.Clamp(value, 0, text.Length) + (prefix ?? "").Length;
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
		// Keeps the static focus from pointing at a disabled field.
		if (keyboardFocus == this)
		{
			Defocus();
		}
	}
	private void Update()
	{
		if (keyboardFocus != this)
		{
			return;
		}
		ParseInputString(Input.inputString);
		ParseCursorMovement();
		ParseOtherKeys();
	}
	// Typed characters go in at the cursor up to maxLength; backspace deletes before it; enter submits.
	private void ParseInputString(string inputString)
	{
		foreach (char c in inputString)
		{
			// The cursor is read for each character, since each insert or delete moves it.
			int at = cursorIndex;
			if (c == '\b')
			{
				if (at > 0)
				{
					UpdateText(text.Remove(at - 1, 1));
					// Setting the cursor moves the renderer's cursor, which BitmapTextRenderer
					// redraws on its next LateUpdate.
					cursorIndex = at - 1;
				}
			}
			else if ((c == '\n' || c == '\r') && !multiline)
			{
				// okButton is clicked only when the text passes the pattern.
				MatchPattern(text, delegate
				{
					if (okButton != null)
					{
						okButton.SimulateClick();
					}
				});
				if (defocusOnEnter)
				{
					Defocus();
				}
				// Characters after the enter in the same frame are dropped.
				return;
			}
			else if (maxLength < 0 || text.Length < maxLength)
			{
				UpdateText(text.Insert(at, c.ToString()));
				cursorIndex = at + 1;
			}
		}
	}
	private void ParseCursorMovement()
	{
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			DecreaseCursorIndex();
		}
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			IncreaseCursorIndex();
		}
		if (Input.GetKeyDown(KeyCode.Home))
		{
			cursorIndex = 0;
		}
		if (Input.GetKeyDown(KeyCode.End))
		{
			cursorIndex = text.Length;
		}
	}
	private void ParseOtherKeys()
	{
		// tabFrame is static, so only one field moves focus per frame. Without it, the newly
		// focused field could see the same Tab press in its own Update that frame.
		if (Input.GetKeyDown(KeyCode.Tab) && tabFrame != Time.frameCount)
		{
			tabFrame = Time.frameCount;
			bool shift = Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift);
			TabPastEnd(shift ? previousFieldGenerator : nextFieldGenerator);
		}
		else if (Input.GetKeyDown(KeyCode.Delete) && cursorIndex < text.Length)
		{
			int at = cursorIndex;
			UpdateText(text.Remove(at, 1));
			cursorIndex = at;
		}
	}
	private void TabPastEnd(NextTextFieldGenerator generator)
	{
		MUITextField next = generator(this);
		Defocus();
		if (next != null)
		{
			next.Focus();
		}
	}
	// The whole text must match the pattern (the e-mail pattern for an e-mail field); no pattern matches anything.
	private void MatchPattern(string newText, SucessfulPatternMatchCallback SuccessCallback)
	{
		string p = emailField ? emailPattern : pattern;
		// The pattern is wrapped as ^(?:pattern)$, so a pattern that matches only part of the text
		// fails.
		if (string.IsNullOrEmpty(p) || System.Text.RegularExpressions.Regex.IsMatch(newText, "^(?:" + p + ")$"))
		{
			SuccessCallback();
		}
	}
	private void UpdateText(string s)
	{
		text = s;
		// Masking uses one asterisk per character, so cursor positions line up with the hidden
		// text.
		textfield.SetText(prefix + (secure ? new string('*', s.Length) : s));
	}
	private void DecreaseCursorIndex()
	{
		cursorIndex = cursorIndex - 1;
	}
	private void IncreaseCursorIndex()
	{
		cursorIndex = cursorIndex + 1;
	}
	private void ActivateCursor(bool on)
	{
		textfield.cursorEnabled = on;
	}
	public void Focus()
	{
		// When focus moves, the previous field is defocused first, which runs its callback.
		if (keyboardFocus != null && keyboardFocus != this)
		{
			keyboardFocus.Defocus();
		}
		keyboardFocus = this;
		// The cursor starts at the end of the text.
		cursorIndex = text.Length;
		ActivateCursor(true);
		if (focusCallback != null)
		{
			focusCallback(this);
		}
	}
	public void Defocus()
	{
		// Focus is cleared only when this field holds it, but the cursor is always hidden and the
		// callback always called.
		if (keyboardFocus == this)
		{
			keyboardFocus = null;
		}
		ActivateCursor(false);
		if (defocusCallback != null)
		{
			defocusCallback(this);
		}
	}
	public override void HandleClick()
	{
		Focus();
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
		// Only string replacements for this key apply.
		if (keyIn == replacementKey && replacement is string)
		{
			SetText((string)replacement);
		}
	}
}
