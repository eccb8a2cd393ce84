/*
 * Base class that SharpUnit test cases derive from, with virtual SetUp and TearDown hooks that do
 * nothing unless overridden, plus fields for a test method name and a caught exception.
 */
using System;

namespace SharpUnit
{
	/// <summary>
	/// Since we do not have Attributes in javascript, we need a 
	/// generic TestCase so that the TestSuite (auto-test class)
	/// style can work.
	/// </summary>
	public class TestCase
	{
		private string m_testMethod;
		private Exception m_caughtEx;
		
		public TestCase()
		{
		}
		
		public virtual void SetUp()
		{
		}
		
		public virtual void TearDown()
		{
		}
		
		public void SetTestMethod(string method)
		{
		}
	}
}
