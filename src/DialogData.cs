using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds data for a dialog.
/// </summary>
public class DialogData 
{
	public Transform transform;
	public Dictionary<string, object> replacementData;
	public AnimationState animState;
	public Animation animation;
	public MUIProgressBar progressBar;
	public int id;
}
