using UnityEngine;

public class TechDeckSystemIdentifier : SystemIdentifier 
{
    public override void SetupShaderLOD()
	{
	} //SetupShaderLOD()
} //class TechDeckSystemIdentifier
