/*
 * Asset describing a UI texture: its materials, texture, optional atlas data, scale-9 grid borders
 * and shader options.
 */
using UnityEngine;

public class MUITextureAsset : ScriptableObject
{
	public Material mat;
	public Material desatMat;
	public Texture2D texture;
	public Texture2D alphaOverride;
	public bool isUsingAtlas;
	public MUIAtlasData atlasData;
	public int scale9GridBorderLeft;
	public int scale9GridBorderRight;
	public int scale9GridBorderTop;
	public int scale9GridBorderBottom;
	public bool useOpaqueShader;
	public bool useAlpha8Shader;
	public bool scale9GridHideCenter;
}
