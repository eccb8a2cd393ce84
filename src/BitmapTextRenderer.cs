using System;
using UnityEngine;

[ExecuteInEditMode]
public class BitmapTextRenderer : Replaceable
{
	public const float DIST_FIELD_MIN = 0.46f;
	public const float DIST_FIELD_MAX = 0.54f;
	private static bool firstFrame;
	public string fontStyle = string.Empty;
	// The style kit used when fontStyle names none.
	public string defaultKitStyleName = string.Empty;
	public bool preserveTinyPaddingError = false;
	public bool preserveMaxHeightError = false;
	public bool preserveFalseTextBounds = false;
	public string text = String.Empty;
	public bool forbidSubstitution = false;
	[RequireType(typeof(LocalizedStringEntry))]
	public ManagedEntryRef LocalizedStringRef;
	private ManagedEntryRef oldLocalizedStringRef;
	private LocalizedStringEntry stringEntry;
	private LocalizedStringEntry oldStringEntry;
	public TextAlignment align;
	public TextVAlignment vAlign;
	public float maxWidth;
	public float additionalLineLeading;
	public bool overrideFontStyle;
	public float distFieldAlphaMin;
	public float distFieldAlphaMax;
	public float distFieldOutlineMin;
	public float distFieldOutlineMax;
	public Rect clipRect;
	public int cursorIndex;
	public bool cursorEnabled;
	private string oldText;
	private string oldFontStyle;
	private bool oldOverrideFontStyle;
	private TextVAlignment oldVAlign;
	private float oldDistFieldAlphaMin;
	private float oldDistFieldAlphaMax;
	private float oldDistFieldOutlineMin;
	private float oldDistFieldOutlineMax;
	private Rect oldClipRect;
	private int oldCursorPosition;
	private bool oldCursorEnabled;
	private bool oldForbidSubstitution;
	private bool oldPreserveTinyPaddingError;
	private bool oldPreserveMaxHeightError;
	private bool oldPreserveFalseTextBounds;
	private bool oldAllowWordWrap;
	[SerializeField]
	private BitmapFont font;
	private Mesh textMesh;
	private MUISpriteMaterialDesc[] materialDescs;
	internal BitmapText bitmapText;
	private bool fontInitialized;
	private MeshRenderer mr;
	private int numLines;
	public bool AllowWordWrap = true;
	private bool initialized;
	private static bool isPlayingLastFrame = false;
	private void OnEnable()
	{
	}
	public void PrimeResources()
	{
	}
	protected void OnDestroy()
	{
	}
	private void ResizeBuffers(string text)
	{
	}
	private void UpdateMaterials()
	{
	}
	private void UpdateFont()
	{
	}
	private void UpdateTextMesh()
	{
	}
	private void UpdatePropertiesFromFontStyle()
	{
	}
	public void SetText(string newText)
	{
	}
	public void SetText(LocalizedStringEntry entry)
	{
	}
	public void SetText(int id)
	{
	}
	public void SetColor(Color c)
	{
	}
	public void SetAlpha(float a)
	{
	}
	public void LateUpdate()
	{
	}
	private void HookUpStringEntry()
	{
	}
	private void RebuildIfNeeded()
	{
	}
	public override void Replace(string keyIn, object replacement)
	{
	}
}
