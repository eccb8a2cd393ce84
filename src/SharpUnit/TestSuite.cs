/*
 * Holds a list of TestCase objects and offers AddAll for taking in a test case.
 */
using System.Collections.Generic;

namespace SharpUnit
{
	/// <summary>
	/// Auto collects and runs methods marked with @UnitTest
	/// attribute and Asserts.
	/// </summary>
	public class TestSuite 
	{
		private List<TestCase> m_tests;
	
		public TestSuite()
		{
		}

		public void AddAll(TestCase test)
		{
		}
	}
}
