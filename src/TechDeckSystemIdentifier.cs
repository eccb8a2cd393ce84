/*
 * Its SetupShaderLOD override just calls the base, so its behavior matches SystemIdentifier.
 */
using UnityEngine;

public class TechDeckSystemIdentifier : SystemIdentifier 
{
    public override void SetupShaderLOD()
	{
		base.SetupShaderLOD();
	} //SetupShaderLOD()
} //class TechDeckSystemIdentifier
