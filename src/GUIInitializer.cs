using System.Collections.Generic;
using UnityEngine;

// this is used to setup the GUI at the start of each frame
// by allowing this script to be setup at the BEGIN of the event queue list, this means
// it will run BEFORE the MUIElement (button handler) code, and therefore it will finalize the go screen into place before any
// button screens are tapped... this is vital, because in the same frame you can be in the dig screen, and then swipe up to tap
// a popup button, if this screens did not appear in time, then the player could see the dig button and tap on that (non-existent) dig button
public class GUIInitializer : MonoBehaviour {
	// list of all screens
	List<Transform> screens;
	
	// Use this for initialization
	public void Start () {
		screens = new List<Transform>();
		for( int i=0; i<transform.childCount; i++ ) {
			if( transform.GetChild(i).GetComponent<GUIScreenBase>() != null ) {
				screens.Add( transform.GetChild(i) );
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if( GUIManager.curScreen == null ) {
			return;
		}
		for( int i=0; i<screens.Count; i++ ) {
			if( screens[i] != GUIManager.curScreen.transform && screens[i].gameObject.activeSelf ) {
				screens[i].gameObject.SetActive( false );
			}
		}
	}
}
