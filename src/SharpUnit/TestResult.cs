/*
 * Tracks a test run through an int count of tests run and a list of exceptions from failures.
 */
using System;
using System.Collections.Generic;

namespace SharpUnit
{
	/// <summary>
	/// Used by a TestCase to record the results of a test run.
	/// </summary>
	public class TestResult
	{
		private int m_numRun;
		private List<Exception> m_errors;

		public TestResult()
		{
		}
		
		public void TestStarted()
		{
		}

		public void TestFailed(Exception error)
		{
		}
	}
}
