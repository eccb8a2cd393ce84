using System;
using UnityEngine;

public class AssetManagerResource : ScriptableObject
{
#if UNITY_EDITOR
	[SerializeField][HideInInspector] private Texture2D __icon;
#endif
	public UnityEngine.Object obj;
}
