/*
 * Base for result reporters, keeping a TestResult for subclasses and virtual LogResults,
 * LogSummary and LogFailure hooks that the Unity console and XML reporters override.
 */
using System;

namespace SharpUnit
{
	/// <summary>
	/// Logs the results from the tests to the Unity3d console, 
	/// with a control option on whether to send results to the Output
	/// console or to an xml file.
	/// </summary>
	public class TestReporter
	{		
		protected TestResult m_result;
		
		public TestReporter()
		{
		}
	
		public virtual void LogResults(TestResult result)
		{
			m_result = result;
			LogSummary();
			foreach (Exception error in m_result.ErrorList)
			{
				LogFailure(error);
			}
		}
		
		protected virtual void LogSummary()
		{
		}
		
		protected virtual void LogFailure(Exception error)
		{
		}
	}
}
