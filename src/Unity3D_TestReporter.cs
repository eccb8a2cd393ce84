/*
 * TestReporter subclass that overrides the summary and failure hooks for writing to the Unity log.
 */
using System;
using SharpUnit;

/// <summary>
/// @description: Prints the results back to the Unity3d output log.  @overwrites Javascript TestReporter.
/// </summary>
public class Unity3D_TestReporter : TestReporter
{
	public Unity3D_TestReporter()
	{
	}

	protected override void LogSummary()
	{
		UnityEngine.Debug.Log(m_result.NumRun + " tests run, " + m_result.NumFailed + " failed");
	}
	
	protected override void LogFailure(Exception error)
	{
		UnityEngine.Debug.LogError(error.Message + "\n" + error.StackTrace);
	}
}
