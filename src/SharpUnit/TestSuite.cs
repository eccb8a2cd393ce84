/*
 * Holds a list of TestCase objects and offers AddAll for taking in a test case.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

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
			m_tests = new List<TestCase>();
		}

		/// <summary>
		/// Adds one case of test's class for each of its public methods marked [UnitTest].
		/// </summary>
		public void AddAll(TestCase test)
		{
			foreach (MethodInfo method in test.GetType().GetMethods())
			{
				if (method.GetCustomAttributes(typeof(UnitTest), false).Length > 0)
				{
					TestCase testCase = (TestCase)Activator.CreateInstance(test.GetType());
					testCase.SetTestMethod(method.Name);
					m_tests.Add(testCase);
				}
			}
		}

		public TestResult Run(TestResult result)
		{
			if (null == result)
			{
				result = new TestResult();
			}
			foreach (TestCase test in m_tests)
			{
				test.Run(result);
			}
			return result;
		}
	}
}
