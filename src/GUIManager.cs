using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameLogic;

[RequireComponent(typeof(ParentOfDisabled))]
public class GUIManager : MonoBehaviour {

    public List<Transform> permanentScreens;
	List<Transform> loadedScreens; 
	static List<GUIScreenBase> backButtonData;
	internal static GUIScreenBase curScreen;
	static bool canGoBackToCurScreen = false;
	internal static GUIScreenBase lastScreen;

	// event handler for the back button
	public static event System.Action UpdateBackButton;
	public static event System.Action BackButtonClick;

	// set this to true the very first frame the game is turned on and it is ready for UI to appear
	internal static bool areScreensInitialized = false;

	IEnumerator Start() {
		loadedScreens = new List<Transform>();
		for( int i=0; i<transform.childCount; i++ ) {
			loadedScreens.Add( transform.GetChild(i) );
		}
		yield return StartCoroutine( SetupScreens( loadedScreens ) );
		areScreensInitialized = true;
	}

	/// <summary>
	/// Clears the screens.
	/// </summary>
	public void ClearScreens() {
		if( loadedScreens == null ) {
			return;
		}
		for( int i=0; i<loadedScreens.Count; i++ ) {
			loadedScreens[i].gameObject.SetActive( false );
		}
		loadedScreens.Clear();
	}

	public void ClearBackStack() {
		if( backButtonData != null ) {
			backButtonData.Clear();
		}
		canGoBackToCurScreen = false;
		if( UpdateBackButton != null ) {
			UpdateBackButton();
		}
	}

	public void LoadShellUI() {
		LoadShellUI( -1 );
	}

	public void LoadShellUI(int dialogId) {
		LoadUIScene ("Available_Shell_UI", true, dialogId);
	}

	public void LoadInGameUI() {
		LoadInGameUI( -1 );
	}

	public void LoadInGameUI(int dialogId) {
		LoadUIScene ("InGameUI", true, dialogId);
	}

	// multiple types of ui (e.g. end wave round ui, intro wave ui, player died
	void LoadUIScene(string scene, bool additiveLoad, int dialogId) {
		StartCoroutine (LoadScene (scene, additiveLoad, dialogId));
	}

	IEnumerator LoadScene(string scene, bool additiveLoad, int dialogId) {
		AsyncOperation async;
		if (additiveLoad) {
			async = Application.LoadLevelAdditiveAsync ( scene );
		}
		else {
			async = Application.LoadLevelAsync ( scene );
		}
		float totalProgressTimeBeforeTransition = 2.0f;
		float progressValue = 0f;
		float startTime = Time.time;
		while( progressValue < 1.0f ) {
			progressValue = ((Time.time - startTime)/totalProgressTimeBeforeTransition);
			yield return null;
		}
		yield return null;
	}

	/// <summary>
	/// Setups the screens.
	/// </summary>
	/// <returns>The screens.</returns>
	/// <param name="screens">Screens.</param>
	public IEnumerator SetupScreens(List<Transform> screens) {

		if( permanentScreens != null ){
			for( int i=0; i<permanentScreens.Count; i++ ) {
				if( permanentScreens[i] ) {
					permanentScreens[i].gameObject.SetActive( false );
				}
			}
		}

		for( int i=0; i<screens.Count; i++ ) {
			screens[i].gameObject.SetActive( false );
		}
		for( int i=0; i<screens.Count; i++ ) {
            GUIScreenBase newScreen = screens[i].GetComponent<GUIScreenBase>();
			if( newScreen != null && screens[i].GetComponent(typeof(BoxCollider)) == null ) {	// these screens (arrows) are NOT wanted in the all screens stack
				newScreen.SetEnabled(false);
			}
			canGoBackToCurScreen = false;
			yield return null;
		}
	}

	public static void AddScreenToStack(GUIScreenBase newScreen) {
		if( backButtonData == null ) {
			backButtonData = new List<GUIScreenBase>();
		}
		backButtonData.Add(newScreen);
		if( UpdateBackButton != null ) {
			UpdateBackButton();
		}
	}

	public static void ExitScreen(){
		curScreen.SetEnabled(false);
		if( backButtonData == null || backButtonData.Count == 0 ) {
			return;
		}
		ChangeScreen(backButtonData[backButtonData.Count-1], true, true);
		backButtonData.RemoveAt(backButtonData.Count-1);
	}

	public static void BlinkScreen(){
		curScreen.SetEnabled(false);
	}

	/// <summary>
	/// Changes the screen.
	/// </summary>
	/// <param name="newScreen">New screen.</param>
	/// <param name="canGoBackTo">If set to <c>true</c> can go back to.</param>
	/// <param name="blink">If set to <c>true</c> blink.</param>
	public static void ChangeScreen(GUIScreenBase newScreen, bool canGoBackTo = true, bool blink = true) {
		if(!blink)
		{
			if(canGoBackToCurScreen)
			{
				AddScreenToStack (curScreen);
			}
		}

		if( curScreen != null ) {
			curScreen.SetEnabled( false );
		}
		lastScreen = curScreen;
		curScreen = null;
		curScreen = newScreen;

		curScreen.SetEnabled( true );
		canGoBackToCurScreen = canGoBackTo;
	}

	/// <summary>
	/// Backs the button clicked.
	/// </summary>
	public static void BackButtonClicked() {
		if( BackButtonClick != null ) {
			BackButtonClick();
		}
		if( backButtonData != null && backButtonData.Count > 0 ) {
			GUIManager.ChangeScreen( backButtonData[backButtonData.Count-1], (backButtonData.Count>1) );
			backButtonData.RemoveAt( backButtonData.Count-1 );
		}
		else{
			Debug.LogError("WE ARE TRYING TO GO BACK WITH NO SCREENS SET");
		}
	}
}
