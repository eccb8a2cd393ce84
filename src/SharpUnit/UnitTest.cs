/*
 * Marker attribute for test methods; AttributeUsage limits it to methods, applied at most once
 * each.
 */
using System;

namespace SharpUnit
{
	/// <summary>
	/// The Attribute to use when marking a method in a TestCase that 
	/// needs to be auto-run by the TestSuite.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple=false)]
	public class UnitTest : Attribute
	{
		public UnitTest()
		{
		}
	}
}
