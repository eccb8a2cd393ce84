/*
 * Component that shows a string or a localized entry as a bitmap-font mesh on its own MeshFilter
 * and MeshRenderer. It loads the font of its style through BitmapFonts and gets one material per
 * font page from MUIMaterialManager. BitmapText lays the text out, and UpdateTextMesh scales the
 * result to world units and writes it into the mesh. LateUpdate picks up a changed localized
 * reference, then rebuilds when the text, style or cursor differ from the values the old* fields
 * recorded at the last build.
 */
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
	/// <summary>
	/// One descriptor per font page. Each is released when replaced, or on destroy.
	/// </summary>
	private MUISpriteMaterialDesc[] materialDescs;
	internal BitmapText bitmapText;
	private bool fontInitialized;
	private MeshRenderer mr;
	private int numLines;
	public bool AllowWordWrap = true;
	private bool initialized;
	private static bool isPlayingLastFrame = false;
	private BitmapFontCreationParams fontParams;
	private Color color = Color.white;
	private void OnEnable()
	{
		if (bitmapText == null)
		{
			bitmapText = new BitmapText();
		}
		// Missing renderer components are added here.
		mr = GetComponent<MeshRenderer>() ?? gameObject.AddComponent<MeshRenderer>();
		MeshFilter mf = GetComponent<MeshFilter>() ?? gameObject.AddComponent<MeshFilter>();
		if (textMesh == null)
		{
			textMesh = new Mesh();
		}
		// The same Mesh object is kept across rebuilds; only its contents change.
		mf.sharedMesh = textMesh;
		HookUpStringEntry();
		UpdateTextMesh();
		// Before this point SetText only stores the text; from here on it rebuilds at once.
		initialized = true;
	}
	public void PrimeResources()
	{
	}
	protected void OnDestroy()
	{
		if (materialDescs != null)
		{
			foreach (MUISpriteMaterialDesc desc in materialDescs)
			{
				// Each descriptor obtained in UpdateMaterials is handed back here.
				MUIMaterialManager.ReleaseMaterial(desc);
			}
		}
		Destroy(textMesh);
	}
	private void ResizeBuffers(string text)
	{
	}
	private void UpdateMaterials()
	{
		MUISpriteMaterialDesc[] oldDescs = materialDescs;
		materialDescs = new MUISpriteMaterialDesc[font.numPages];
		Material[] materials = new Material[font.numPages];
		for (int i = 0; i < font.numPages; i++)
		{
			// One material per page, built from that page's textures, the distance-field ranges
			// and the current color.
			materialDescs[i] = new MUISpriteMaterialDesc(font.textures[i], font.controlTextures[i], distFieldAlphaMin, distFieldAlphaMax, distFieldOutlineMin, distFieldOutlineMax, color, Color.black);
			materials[i] = MUIMaterialManager.GetMaterial(materialDescs[i]);
		}
		// New materials are requested before the old descriptors are released.
		if (oldDescs != null)
		{
			foreach (MUISpriteMaterialDesc desc in oldDescs)
			{
				MUIMaterialManager.ReleaseMaterial(desc);
			}
		}
		mr.sharedMaterials = materials;
	}
	private void UpdateFont()
	{
		// An empty fontStyle falls back to the kit style, and BitmapFonts falls back further to
		// its first font.
		font = BitmapFonts.GetFont(string.IsNullOrEmpty(fontStyle) ? defaultKitStyleName : fontStyle, out fontParams);
		fontInitialized = true;
	}
	// Lays the text out (with the cursor when enabled) into the mesh: a sub-mesh per font page, in local units.
	private void UpdateTextMesh()
	{
		// Font, style properties and materials are rebuilt only on the first build or after a
		// style change.
		if (!fontInitialized || fontStyle != oldFontStyle)
		{
			UpdateFont();
			UpdatePropertiesFromFontStyle();
			UpdateMaterials();
		}
		bitmapText.font = font;
		bitmapText.align = align;
		bitmapText.vAlign = vAlign;
		bitmapText.width = maxWidth;
		// Both axes take the style's scale.
		bitmapText.scaleX = bitmapText.scaleY = fontParams.scale;
		bitmapText.additionalLineLeading = additionalLineLeading;
		bitmapText.AllowWordWrap = AllowWordWrap;
		// The cursor index is clamped into the text: for "abc", index 5 puts the cursor character
		// after c.
		string shown = cursorEnabled ? text.Insert(Mathf.Clamp(cursorIndex, 0, text.Length), BitmapText.cursorChar.ToString()) : text;
		bitmapText.UpdateMeshBuffers(shown, 0f, 0f);
		Vector3[] vertices = bitmapText.vertices;
		Color[] colors = new Color[vertices.Length];
		for (int i = 0; i < vertices.Length; i++)
		{
			// Layout is in UI pixels at 0.01 world units each, so 100 pixels make 1 unit. This
			// scales bitmapText.vertices in place, while its nonClippedBounds stays in pixels for
			// MUITextBounds.
			vertices[i] *= MUISystem.UI_WORLD_SCALE;
			colors[i] = color;
		}
		// Clearing first means that assigning fewer vertices never meets triangles left over from
		// a longer previous text.
		textMesh.Clear();
		textMesh.vertices = vertices;
		textMesh.uv = bitmapText.uvs;
		textMesh.colors = colors;
		// One sub-mesh per page matches the one material per page set in UpdateMaterials.
		textMesh.subMeshCount = font.numPages;
		for (int i = 0; i < font.numPages; i++)
		{
			textMesh.SetTriangles(bitmapText.trianglesPerSubmesh[i], i);
		}
		// Recorded for RebuildIfNeeded. Other inputs are not compared, so a change to align or
		// maxWidth alone shows only at the next rebuild.
		oldText = text;
		oldFontStyle = fontStyle;
		oldCursorPosition = cursorIndex;
		oldCursorEnabled = cursorEnabled;
	}
	private void UpdatePropertiesFromFontStyle()
	{
		// With overrideFontStyle set, the four distance-field values set on the component are
		// kept.
		if (!overrideFontStyle)
		{
			distFieldAlphaMin = fontParams.alphaMin;
			distFieldAlphaMax = fontParams.alphaMax;
			distFieldOutlineMin = fontParams.outlineMin;
			distFieldOutlineMax = fontParams.outlineMax;
		}
	}
	public void SetText(string newText)
	{
		// null becomes the empty string, so layout and Insert always receive a string.
		text = newText ?? string.Empty;
		if (initialized)
		{
			UpdateTextMesh();
		}
	}
	public void SetText(LocalizedStringEntry entry)
	{
		stringEntry = entry;
		// stringEntry keeps the entry, and the entry's current text is shown.
		SetText(entry.text);
	}
	public void SetText(int id)
	{
		SetText(JsonManager.GetEntry(typeof(LocalizedStringEntry), id) as LocalizedStringEntry);
	}
	public void SetColor(Color c)
	{
		color = c;
		// Existing vertex colors are overwritten in place without a relayout. color is kept so
		// later rebuilds use it too.
		Color[] colors = textMesh.colors;
		for (int i = 0; i < colors.Length; i++)
		{
			colors[i] = c;
		}
		textMesh.colors = colors;
	}
	public void SetAlpha(float a)
	{
		Color c = color;
		c.a = a;
		SetColor(c);
	}
	public void LateUpdate()
	{
		HookUpStringEntry();
		RebuildIfNeeded();
	}
	private void HookUpStringEntry()
	{
		// Nothing happens without a reference, with id 0, or when the id is the one already hooked
		// up.
		if (LocalizedStringRef == null || LocalizedStringRef.id == 0 || (oldLocalizedStringRef != null && oldLocalizedStringRef.id == LocalizedStringRef.id))
		{
			return;
		}
		// A separate copy of the id, so that a later change to LocalizedStringRef.id is seen on
		// the next LateUpdate.
		oldLocalizedStringRef = new ManagedEntryRef(LocalizedStringRef.id);
		stringEntry = LocalizedStringRef.GetData<LocalizedStringEntry>();
		if (stringEntry != null)
		{
			SetText(stringEntry);
		}
	}
	private void RebuildIfNeeded()
	{
		if (text != oldText || fontStyle != oldFontStyle || cursorIndex != oldCursorPosition || cursorEnabled != oldCursorEnabled)
		{
			UpdateTextMesh();
		}
	}
	public override void Replace(string keyIn, object replacement)
	{
		// Only replacements sent with this component's key apply. Strings, entries, ids and colors
		// are understood; anything else is ignored.
		if (keyIn != replacementKey)
		{
			return;
		}
		if (replacement is string)
		{
			SetText((string)replacement);
		}
		else if (replacement is LocalizedStringEntry)
		{
			SetText((LocalizedStringEntry)replacement);
		}
		else if (replacement is int)
		{
			SetText((int)replacement);
		}
		else if (replacement is Color)
		{
			SetColor((Color)replacement);
		}
	}
}
