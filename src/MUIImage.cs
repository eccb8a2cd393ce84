/*
 * A textured quad, or scale-9 grid, built into its own mesh from a MUITextureAsset or a raw
 * texture, using a material shared by reference count through MUIMaterialManager. OnEnable creates
 * the renderer, filter and mesh, reads the texture, atlas rect and scale-9 borders from the asset,
 * picks the material and builds the mesh. After that, setters only mark the image dirty, and
 * LateUpdate rebuilds once. The mesh is width x height UI pixels scaled by
 * MUISystem.UI_WORLD_SCALE, placed around the transform by anchorFrom, and cut to clippingRect
 * when that rectangle has a positive size.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MUIImage : Replaceable
{
    public MUITextureAsset textureAsset;
    /// <summary>
    /// The texture actually drawn: taken from the asset, set by a Texture2D replacement, or cleared
    /// by ReleaseStaticImages.
    /// </summary>
    private Texture2D texture;
    public bool isOpaque=false;
    public bool isScale9=false;
    public bool isGray = false;
    public MeshRenderer mr;
    public MeshFilter mf;
    private Mesh mesh;
    /// <summary>
    /// Descriptor of the material this image holds a reference to; UpdateMaterial releases it
    /// before taking a new one.
    /// </summary>
    private MUISpriteMaterialDesc materialDesc;
    
    // Modify initialization parameters through design-time members, 
    // not Init() if they're going to affect the mesh / material
    [SerializeField]
    private Rect texCoords;
    public float width;
    public float height;
    
    /// <summary>
    /// Border widths in texture pixels, copied from the asset.
    /// </summary>
    internal int scale9borderLeft = 0;
    internal int scale9borderRight = 0;
    internal int scale9borderTop = 0;
    internal int scale9borderBottom = 0;
	
    /// <summary>
    /// The borders scaled down in proportion when the image is narrower or shorter than its two
    /// borders together; RebuildMesh fills these.
    /// </summary>
    private float scale9borderLeftAdjusted = 0;
    private float scale9borderRightAdjusted = 0;
    private float scale9borderTopAdjusted = 0;
    private float scale9borderBottomAdjusted = 0;
	
    private bool scale9hideCenter=false;
	
    /// <summary>
    /// Set at the end of the first OnEnable; before that there is no renderer to hand a material
    /// to.
    /// </summary>
    internal bool initialized = false;
    protected bool _needsRebuild = false;
    
    // If we want to clip this image.
    public Rect clippingRect;

    /// <summary>
    /// The first asset this image received, restored by an empty-string replacement.
    /// </summary>
    private MUITextureAsset originalTexAsset;
    private bool hiddenWithStringReplacement = false;
    
    /// <summary>
    /// Size, position and texture rect recorded at the last texture load, which TruncateWidth and
    /// TruncateHeight scale from; after SetWidth or SetHeight, widthDefaults or heightDefaults turn
    /// false and freeze the recorded width or height.
    /// </summary>
    private float initialTextCoordWidth=0;
    private float initialWidth=0;
    private bool widthDefaults=true;
    private float initialX=0;
    
    private float initialTextCoordHeight=0;
    private float initialHeight=0;
    private bool heightDefaults=true;
    private float initialY=0;
    private float initialTextCoordX=0;
    private float initialTextCoordY=0;
    
    private Color color = Color.white;

    #region Public methods
    public MUIImage()
    {
    }
    
    /// <summary>
    /// Write-only: setting it rebuilds nothing at once, and the next LateUpdate does the rebuild.
    /// </summary>
    protected bool needsRebuild
    {
        set
        { _needsRebuild = value; }
    }
    
    public void MakeDirty()
    {
        _needsRebuild = true;
    }
    
    // Frees the textures of the images on static objects and marks each for a rebuild.
    public static void ReleaseStaticImages()
    {
        // FindObjectsOfType returns only active objects, so images on inactive objects keep their
        // textures.
        foreach (MUIImage image in FindObjectsOfType(typeof(MUIImage)))
        {
            if (image.gameObject.isStatic)
            {
                // Only this field is cleared, not the material; until a new texture arrives,
                // rebuilds treat the texture size as 1 for the scale-9 texture steps.
                image.texture = null;
                image._needsRebuild = true;
            }
        }
    }
    
    public MUISpriteMaterialDesc MaterialDesc
    {
        get { return materialDesc; }
    }
    
    // Local bounds of the sprite: centre in local units, placed by anchorFrom; size in UI pixels.
    public Bounds Bounds
    {
        get
        {
            // anchorFrom is read as a 3x3 grid index as in TextAnchor, with column 0 to 2 from
            // left to right and row 0 to 2 from top to bottom. Example: UpperLeft (0) gives column
            // 0 and row 0, so the centre lies at (+width/2, -height/2) and the upper left corner
            // sits on the transform.
            int column = (int)anchorFrom % 3;
            int row = (int)anchorFrom / 3;
            Vector3 center = new Vector3((1 - column) * width * 0.5f, (row - 1) * height * 0.5f, 0f) * MUISystem.UI_WORLD_SCALE;
            // The centre is in local units but the size is in UI pixels, so RebuildMesh divides
            // the centre by UI_WORLD_SCALE before mixing the two.
            return new Bounds(center, new Vector3(width, height, 0f));
        }
    }
    
    public void SetImageTexture(MUITextureAsset textureAssetIn)
    {
        textureAsset = textureAssetIn;
        InitTextureFromTexAsset();
        // Before the first OnEnable there is no renderer; OnEnable picks the material then.
        if (initialized)
            UpdateMaterial();
        needsRebuild = true;
	}
    
    protected void OnEnable()
    {
        SpriteOnEnable();
	}
    
    public void LateUpdate()
    {
        // Runs at most one rebuild per frame, however many setters ran before it.
        SpriteUpdate();
	}
	
    private void InitTextureFromTexAsset()
    {
        // With no asset, texture and texCoords stay as they are, and only the initial values are
        // recorded again.
        if (textureAsset != null)
        {
            texture = textureAsset.texture;
            texCoords = new Rect(0, 0, 1, 1);
            // In an atlas, the rect is the textureCoordinates entry at the position of the asset's
            // name in textureNames, so the two arrays must line up; a name that is missing gives
            // index -1, and the lookup throws.
            if (textureAsset.isUsingAtlas)
                texCoords = textureAsset.atlasData.textureCoordinates[System.Array.IndexOf(textureAsset.atlasData.textureNames, textureAsset.name)];
            scale9borderLeft = textureAsset.scale9GridBorderLeft;
            scale9borderRight = textureAsset.scale9GridBorderRight;
            scale9borderTop = textureAsset.scale9GridBorderTop;
            scale9borderBottom = textureAsset.scale9GridBorderBottom;
            scale9hideCenter = textureAsset.scale9GridHideCenter;
            isOpaque = textureAsset.useOpaqueShader;
            // Only the first asset is remembered.
            if (originalTexAsset == null)
                originalTexAsset = textureAsset;
        }
        initialTextCoordX = texCoords.x;
        initialTextCoordY = texCoords.y;
        initialTextCoordWidth = texCoords.width;
        initialTextCoordHeight = texCoords.height;
        // After SetWidth, the recorded width and x keep their earlier values, so truncation keeps
        // scaling from the size set before the manual change.
        if (widthDefaults)
        {
            initialWidth = width;
            initialX = transform.localPosition.x;
        }
        if (heightDefaults)
        {
            initialHeight = height;
            initialY = transform.localPosition.y;
        }
	}
    
    public void SpriteUpdate()
    {
        if (_needsRebuild)
            RebuildMesh();
	}
	
    private void SpriteOnEnable()
    {
        // Reuses the assigned or existing components and adds only those that are missing.
        mr = mr ?? GetComponent<MeshRenderer>() ?? gameObject.AddComponent<MeshRenderer>();
        mf = mf ?? GetComponent<MeshFilter>() ?? gameObject.AddComponent<MeshFilter>();
        // The mesh outlives disable and enable, so it is created once for each component.
        if (mesh == null)
            mesh = new Mesh();
        mf.sharedMesh = mesh;
        InitTextureFromTexAsset();
        UpdateMaterial();
        initialized = true;
        RebuildMesh();
	}
    
    private void UpdateMaterial()
    {
        // Releasing first keeps the reference count right when the material changes.
        if (materialDesc != null)
            MUIMaterialManager.ReleaseMaterial(materialDesc);
        // A new descriptor is made each time, but MUIMaterialManager matches descriptors by value
        // through Equals and GetHashCode, so images with the same texture, opacity and gray flag
        // share one material.
        materialDesc = new MUISpriteMaterialDesc(texture, isOpaque, isGray);
        mr.sharedMaterial = MUIMaterialManager.GetMaterial(materialDesc);
    }

    #region Visibility
    
    // NOTE: Any direct GameObject.SetActive() calls will invalidate the state of 
    // this image.  MUI classes can get a way with it since they directly node
    // active state.  Setting active state independently of Show / Hide is
    // currently not supported by MUI
    public void Hide( )
    {
        SetVisible(false);
    }
	
    public void Show( )
    {
        SetVisible(true);
	}
    
    private void SetVisible(bool visible)
    {
        // Hides by disabling the renderer and any collider, leaving the GameObject active so that
        // its updates keep running.
        if (mr != null)
            mr.enabled = visible;
        Collider box = GetComponent<Collider>();
        if (box != null)
            box.enabled = visible;
    }

    #endregion
    
    #region Resize by Asset
    public void ResizeToTexture()
    {
        MakeSpriteSizeBasedOnTextureSize();
    }
	
    private void MakeSpriteSizeBasedOnTextureSize()
    {
        // Width and height become the pixel size of the atlas rect; e.g. a 1024-pixel atlas and a
        // rect 0.25 wide give width 256. A texture must be set.
        width = texture.width * texCoords.width;
        height = texture.height * texCoords.height;
        needsRebuild = true;
	}
    #endregion
    
    #region Position / Transform
    public void ApplyTransform()
    {
    }

    #endregion
    
    #region Rebuild Mesh
    // A quad (a 4x4 grid for scale 9) of width x height UI pixels, placed by anchorFrom, cut to clippingRect.
    public virtual void RebuildMesh()
    {
        // Cleared first, so a rebuild skipped for lack of a mesh is not retried every frame.
        _needsRebuild = false;
        if (mesh == null)
            return;
        float scale = MUISystem.UI_WORLD_SCALE;
        // The layout works in UI pixels, and the vertices are scaled to local units at the end.
        Vector3 center = Bounds.center / scale;
        float left = center.x - width / 2f, bottom = center.y - height / 2f;
        // Without scale 9 there are two lines on each axis and so a single quad; with it there are
        // four lines and a 3x3 grid.
        float[] xs = { left, left + width }, ys = { bottom, bottom + height };
        float[] us = { texCoords.xMin, texCoords.xMax }, vs = { texCoords.yMin, texCoords.yMax };
        if (isScale9)
        {
            // Example: borders of 20 and 20 with width 30 give fitX 0.75, so each border is drawn
            // 15 wide and the middle column has zero width.
            float fitX = width < scale9borderLeft + scale9borderRight ? width / (scale9borderLeft + scale9borderRight) : 1f;
            float fitY = height < scale9borderTop + scale9borderBottom ? height / (scale9borderTop + scale9borderBottom) : 1f;
            scale9borderLeftAdjusted = scale9borderLeft * fitX;
            scale9borderRightAdjusted = scale9borderRight * fitX;
            scale9borderTopAdjusted = scale9borderTop * fitY;
            scale9borderBottomAdjusted = scale9borderBottom * fitY;
            // The texture steps use the unshrunk borders, so a squeezed border shows all of its
            // texture in less space.
            float tw = texture == null ? 1f : texture.width, th = texture == null ? 1f : texture.height;
            xs = new float[] { left, left + scale9borderLeftAdjusted, left + width - scale9borderRightAdjusted, left + width };
            ys = new float[] { bottom, bottom + scale9borderBottomAdjusted, bottom + height - scale9borderTopAdjusted, bottom + height };
            us = new float[] { us[0], us[0] + scale9borderLeft / tw, us[1] - scale9borderRight / tw, us[1] };
            vs = new float[] { vs[0], vs[0] + scale9borderBottom / th, vs[1] - scale9borderTop / th, vs[1] };
        }
        // clippingRect is in the same UI-pixel space as xs and ys.
        if (clippingRect.width > 0 && clippingRect.height > 0)
        {
            Clip(xs, us, clippingRect.xMin, clippingRect.xMax);
            Clip(ys, vs, clippingRect.yMin, clippingRect.yMax);
        }
        // n is 2 or 4; vertex (i, j) sits at index j * n + i, with row j counting upwards.
        int n = xs.Length;
        Vector3[] vertices = new Vector3[n * n];
        Vector2[] uvs = new Vector2[n * n];
        Color[] colors = new Color[n * n];
        for (int j = 0; j < n; j++)
            for (int i = 0; i < n; i++)
            {
                vertices[j * n + i] = new Vector3(xs[i], ys[j], 0) * scale;
                uvs[j * n + i] = new Vector2(us[i], vs[j]);
                colors[j * n + i] = color;
            }
        System.Collections.Generic.List<int> triangles = new System.Collections.Generic.List<int>();
        for (int j = 0; j < n - 1; j++)
            for (int i = 0; i < n - 1; i++)
            {
                // Skips the middle cell of the 3x3 grid when the asset hides the scale-9 centre.
                if (scale9hideCenter && n == 4 && i == 1 && j == 1)
                    continue;
                int k = j * n + i;
                triangles.AddRange(new int[] { k, k + n, k + n + 1, k, k + n + 1, k + 1 });
            }
        // Clearing first prevents an error when the new vertex array is shorter than the indices
        // of the old triangles.
        mesh.Clear();
        mesh.vertices = vertices;
        mesh.uv = uvs;
        mesh.colors = colors;
        mesh.triangles = triangles.ToArray();
	}
    
    private static void Clip(float[] lines, float[] coords, float min, float max)
    {
        // Clamps each line into [min, max] and moves its texture coordinate to match, by
        // interpolating within the original segment that the clamped line falls in; the copies
        // keep the originals readable while lines and coords are overwritten. Example: lines {0,
        // 100} and coords {0, 1} clipped to 25..75 give lines {25, 75} and coords {0.25, 0.75}.
        float[] oldLines = (float[])lines.Clone(), oldCoords = (float[])coords.Clone();
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i] = Mathf.Clamp(oldLines[i], min, max);
            int k = 1;
            // Finds the first original segment whose end is at or past the clamped line; k stays
            // between 1 and the last index.
            while (k < lines.Length - 1 && oldLines[k] < lines[i])
                k++;
            coords[i] = Mathf.Lerp(oldCoords[k - 1], oldCoords[k], Mathf.InverseLerp(oldLines[k - 1], oldLines[k], lines[i]));
        }
    }
    #endregion

    
    // Replaceable interface
    public override void Replace(string keyIn, object replacement)
    {  
        if (keyIn != replacementKey)
            return;
        if (replacement is MUITextureAsset)
            SetImageTexture((MUITextureAsset)replacement);
        else if (replacement is Texture2D)
        {
            // A raw texture is shown whole (texCoords 0 to 1) and changes neither originalTexAsset
            // nor the scale-9 borders.
            texture = (Texture2D)replacement;
            texCoords = new Rect(0, 0, 1, 1);
            if (initialized)
                UpdateMaterial();
            needsRebuild = true;
        }
        else if (replacement is Color)
            SetColor((Color)replacement);
        else if (replacement is string)
        {
            // The texture asset at the path, hidden when there is none; "" shows the image's own texture again.
            string path = (string)replacement;
            MUITextureAsset asset = path == "" ? originalTexAsset : Resources.Load<MUITextureAsset>(path);
            SetVisible(asset != null);
            if (asset != null)
                SetImageTexture(asset);
        }
    }
    #endregion
    
    #region Color
    
    public void SetColor(Color color)
    {
        this.color = color;
        // Rewrites the vertex colours of the current mesh straight away, while the color field
        // carries the value into later rebuilds; the mesh exists only after OnEnable.
        Color[] colors = mesh.colors;
        for (int i = 0; i < colors.Length; i++)
            colors[i] = color;
        mesh.colors = colors;
    }

    public void SetAlpha(float alpha)
    {
        Color c = color;
        // Keeps the colour's RGB and changes only the alpha.
        c.a = alpha;
        SetColor(c);
    }

    /// <summary>
    /// Sets the whether greyscale is enabled.
    /// </summary>
    /// <param name="gray">If <c>true</c>, gray.</param>
    public void SetGray(bool gray)
    {
        isGray = gray;
        // Swaps the material straight away and releases the old one.
        UpdateMaterial();
    }
    #endregion
    
    #region Size
    
    public void SetWidth(float newWidth)
    {
        width = newWidth;
        // A manual width stops InitTextureFromTexAsset from recording a new base for truncation.
        widthDefaults = false;
        needsRebuild = true;
    }
    
    public void SetHeight(float newHeight)
    {
        height = newHeight;
        heightDefaults = false;
        needsRebuild = true;
    }
    
    //NOTE: This changes the actual scale of the transform.  Keep this in mind
    //in case you don't want it to affect sizing.
    public void ApplyScale(Vector3 scale)
    {
        transform.localScale = scale;
    }

    // Shows a portion of the full width and texture, keeping the aligned edge in place.
    public void TruncateWidth( float portion, TextAlignment alignment = TextAlignment.Left )
    {
        // TextAlignment counts 0 left, 1 centre and 2 right, on the same scale as anchorFrom's
        // column. Example: portion 0.5, initialWidth 200, Left alignment and a centre pivot
        // (column 1) give width 100; the texture rect keeps its left edge, and x moves by (0 - 1)
        // / 2 * 100 = -50 pixels, so the left edge stays in place.
        float edge = (int)alignment, pivot = (int)anchorFrom % 3;
        width = initialWidth * portion;
        texCoords.width = initialTextCoordWidth * portion;
        texCoords.x = initialTextCoordX + edge / 2f * (initialTextCoordWidth - texCoords.width);
        Vector3 p = transform.localPosition;
        p.x = initialX + (edge - pivot) / 2f * (initialWidth - width) * MUISystem.UI_WORLD_SCALE;
        transform.localPosition = p;
        // Rebuilds at once instead of marking the image dirty.
        RebuildMesh();
	}

    public void TruncateHeight( float portion, TextAnchor alignment = TextAnchor.LowerCenter )
    {
        // TextAnchor rows count 0 upper, 1 middle and 2 lower, while texture v grows upwards,
        // hence the 2 - edge. Example: LowerCenter gives edge 2, so texCoords.y keeps the bottom
        // of the texture and, with a middle pivot, the position drops by half the lost height,
        // keeping the bottom edge still.
        float edge = (int)alignment / 3, pivot = (int)anchorFrom / 3;
        height = initialHeight * portion;
        texCoords.height = initialTextCoordHeight * portion;
        texCoords.y = initialTextCoordY + (2f - edge) / 2f * (initialTextCoordHeight - texCoords.height);
        Vector3 p = transform.localPosition;
        p.y = initialY + (pivot - edge) / 2f * (initialHeight - height) * MUISystem.UI_WORLD_SCALE;
        transform.localPosition = p;
        RebuildMesh();
	}
	
    #endregion
}
