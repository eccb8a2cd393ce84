/*
 * Component with a public int priority, 0 by default, and hooks that run when it is enabled and
 * disabled.
 */
using UnityEngine;

public class AndroidBackButton : MonoBehaviour 
{
	public int priority = 0;
	
	
	void OnEnable()
	{
		AndroidBackButtonManager manager = (AndroidBackButtonManager)FindObjectOfType(typeof(AndroidBackButtonManager));
		if (manager != null)
			manager.AddButton(this);
	}
	
	void OnDisable()
	{
		AndroidBackButtonManager manager = (AndroidBackButtonManager)FindObjectOfType(typeof(AndroidBackButtonManager));
		if (manager != null)
			manager.RemoveButton(this);
	}
}
