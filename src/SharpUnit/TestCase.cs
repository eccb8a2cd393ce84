/*
 * Base class that SharpUnit test cases derive from, with virtual SetUp and TearDown hooks that do
 * nothing unless overridden, plus fields for a test method name and a caught exception.
 */
using System;
using System.Reflection;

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
			m_testMethod = method;
		}

		/// <summary>
		/// Runs the test method between SetUp and TearDown. Its exception is the failure's record,
		/// unless the test expected an exception of that type (Assert.ExpectException); an expected
		/// exception that does not come is a failure too.
		/// </summary>
		public TestResult Run(TestResult result)
		{
			if (null == result)
			{
				result = new TestResult();
			}
			SetUp();
			result.TestStarted();
			m_caughtEx = null;
			try
			{
				GetType().GetMethod(m_testMethod).Invoke(this, null);
			}
			catch (TargetInvocationException ex)
			{
				m_caughtEx = ex.InnerException;
			}
			if (null != Assert.Exception)
			{
				try
				{
					Assert.Equal(Assert.Exception.GetType(), null == m_caughtEx ? null : m_caughtEx.GetType(), GetType().Name + "." + m_testMethod);
				}
				catch (Exception ex)
				{
					result.TestFailed(ex);
				}
			}
			else if (null != m_caughtEx)
			{
				result.TestFailed(m_caughtEx);
			}
			Assert.Exception = null;
			TearDown();
			return result;
		}
	}
}
