/*
 * A FolderReferencer that also carries atlas packing settings.
 */
using UnityEngine;

public class MUIAtlasFolder : FolderReferencer
{
	public MUIAtlasCreationParams atlasParams;
}
