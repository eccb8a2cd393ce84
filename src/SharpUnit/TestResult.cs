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
			m_numRun = 0;
			m_errors = new List<Exception>();
		}
		
		public int NumRun
		{
			get { return m_numRun; }
		}

		public int NumFailed
		{
			get { return m_errors.Count; }
		}

		public List<Exception> ErrorList
		{
			get { return m_errors; }
		}

		public void TestStarted()
		{
			++m_numRun;
		}

		public void TestFailed(Exception error)
		{
			m_errors.Add(error);
		}
	}
}
