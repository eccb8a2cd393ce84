/*
 * MonoBehaviour whose Start runs when the object first becomes active in a scene; the test classes
 * to run are named in the namesOfClassesToTest array set in the inspector.
 */
using SharpUnit;
using UnityEngine;

/// <summary>
/// Default unit test Unity3D MonoBehaviour. 
/// This function finds and runs unit tests in this /Scripts/ folder and one other location that
/// the user chooses.  This applies to the NUnit library, as they do not have modifiable locations
/// for server/client.
/// 
/// The key to finding tests for us is to use sub-directories.  The user can choose
/// to run the tests in the same place as their code, or to exclude the tests 
/// from this build.
/// </summary>
public class Unity3D_TestRunner : MonoBehaviour
{
	public string[] namesOfClassesToTest;
	
	/// <summary>
	/// Unity creates MonoBehaviours itself and may run their constructors at unexpected times, such
	/// as during deserialization, so scene-dependent setup belongs in Start.
	/// </summary>
	public Unity3D_TestRunner()
	{
	}

    // Use this for initialization
	private void Start()
	{
		TestSuite suite = new TestSuite();
		if (namesOfClassesToTest != null)
		{
			foreach (string className in namesOfClassesToTest)
			{
				System.Type type = System.Type.GetType(className);
				if (type == null || !type.IsSubclassOf(typeof(TestCase)))
				{
					Debug.LogError("No unit test class named " + className);
					continue;
				}
				suite.AddAll((TestCase)System.Activator.CreateInstance(type));
			}
		}
		TestResult result = suite.Run(null);

		Unity3D_TestReporter reporter = new Unity3D_TestReporter();
		reporter.LogResults(result);

		XML_TestReporter xmlReporter = new XML_TestReporter();
		xmlReporter.Init(Application.persistentDataPath + "/TestResults.xml");
		xmlReporter.LogResults(result);
	}
}
