using UnityEngine;

public class TechDeckSystemIdentifier : SystemIdentifier 
{
    public override void SetupShaderLOD()
	{
		base.SetupShaderLOD();
		// the game's board shaders keep their bumped tier on the low end too
		Shader.globalMaximumLOD = Mathf.Max(Shader.globalMaximumLOD, 300);
	} //SetupShaderLOD()
} //class TechDeckSystemIdentifier
