using UnityEngine;

[ExecuteInEditMode]
public class MUIImage : Replaceable
{
    public MUITextureAsset textureAsset;
    private Texture2D texture;
    public bool isOpaque=false;
    public bool isScale9=false;
    public bool isGray = false;
    public MeshRenderer mr;
    public MeshFilter mf;
    private Mesh mesh;
    private MUISpriteMaterialDesc materialDesc;
    
    // Modify initialization parameters through design-time members, 
    // not Init() if they're going to affect the mesh / material
    [SerializeField]
    private Rect texCoords;
    public float width;
    public float height;
    
    internal int scale9borderLeft = 0;
    internal int scale9borderRight = 0;
    internal int scale9borderTop = 0;
    internal int scale9borderBottom = 0;
	
    private float scale9borderLeftAdjusted = 0;
    private float scale9borderRightAdjusted = 0;
    private float scale9borderTopAdjusted = 0;
    private float scale9borderBottomAdjusted = 0;
	
    private bool scale9hideCenter=false;
	
    internal bool initialized = false;
    protected bool _needsRebuild = false;
    
    // If we want to clip this image.
    public Rect clippingRect;

    private MUITextureAsset originalTexAsset;
    private bool hiddenWithStringReplacement = false;
    
    private float initialTextCoordWidth=0;
    private float initialWidth=0;
    private bool widthDefaults=true;
    private float initialX=0;
    
    private float initialTextCoordHeight=0;
    private float initialHeight=0;
    private bool heightDefaults=true;
    private float initialY=0;

    #region Public methods
    public MUIImage()
    {
    }
    
    protected bool needsRebuild
    {
        set
        {}
    }
    
    public void MakeDirty()
    {
        _needsRebuild = true;
    }
    
    // Frees the textures of the images on static objects; each loads its texture asset again when rebuilt.
    public static void ReleaseStaticImages()
    {
        foreach (MUIImage image in FindObjectsOfType(typeof(MUIImage)))
        {
            if (image.gameObject.isStatic)
            {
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
            int column = (int)anchorFrom % 3;
            int row = (int)anchorFrom / 3;
            Vector3 center = new Vector3((1 - column) * width * 0.5f, (row - 1) * height * 0.5f, 0f) * MUISystem.UI_WORLD_SCALE;
            return new Bounds(center, new Vector3(width, height, 0f));
        }
    }
    
    public void SetImageTexture(MUITextureAsset textureAssetIn)
    {
	}
    
    protected void OnEnable()
    {
	}
    
    public void LateUpdate()
    {
	}
	
    private void InitTextureFromTexAsset()
    {
	}
    
    public void SpriteUpdate()
    {
	}
	
    private void SpriteOnEnable()
    {
	}

    #region Visibility
    
    // NOTE: Any direct GameObject.SetActive() calls will invalidate the state of 
    // this image.  MUI classes can get a way with it since they directly node
    // active state.  Setting active state independently of Show / Hide is
    // currently not supported by MUI
    public void Hide( )
    {
    }
	
    public void Show( )
    {
	}

    #endregion
    
    #region Resize by Asset
    public void ResizeToTexture()
    {
    }
	
    private void MakeSpriteSizeBasedOnTextureSize()
    {
	}
    #endregion
    
    #region Position / Transform
    public void ApplyTransform()
    {
    }

    #endregion
    
    #region Rebuild Mesh
    public virtual void RebuildMesh()
    {
	}
    #endregion

    
    // Replaceable interface
    public override void Replace(string keyIn, object replacement)
    {  
    }
    #endregion
    
    #region Color
    
    public void SetColor(Color color)
    {
    }

    public void SetAlpha(float alpha)
    {
    }

    /// <summary>
    /// Sets the whether greyscale is enabled.
    /// </summary>
    /// <param name="gray">If <c>true</c>, gray.</param>
    public void SetGray(bool gray)
    {
    }
    #endregion
    
    #region Size
    
    public void SetWidth(float newWidth)
    {
    }
    
    public void SetHeight(float newHeight)
    {
    }
    
    //NOTE: This changes the actual scale of the transform.  Keep this in mind
    //in case you don't want it to affect sizing.
    public void ApplyScale(Vector3 scale)
    {
    }

    public void TruncateWidth( float portion, TextAlignment alignment = TextAlignment.Left )
    {
	}

    public void TruncateHeight( float portion, TextAnchor alignment = TextAnchor.LowerCenter )
    {
	}
	
    #endregion
}
