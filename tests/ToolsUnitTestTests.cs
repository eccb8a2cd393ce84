/*
 * Drives the SharpUnit runner, suite and reporters. ToolsSampleCases supplies five marked tests
 * with known outcomes and counts SetUp and TearDown calls in static fields. The first test runs
 * named classes through the Unity3D_TestRunner component and reads its log and TestResults.xml.
 * The second runs the sample cases directly, then hands the result to the log reporter and the XML
 * reporter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SharpUnit;
using UnityEngine;
using Xunit;

// Test cases for the suite to run: one passes, three fail, one expects the exception it throws.
public class ToolsSampleCases : TestCase
{
	/// <summary>
	/// Static counters summed over every test method run; the suite test zeroes them before
	/// running.
	/// </summary>
	public static int setUps, tearDowns;
	public override void SetUp() { setUps++; }
	public override void TearDown() { tearDowns++; }

	[UnitTest] public void Passes() { SharpUnit.Assert.True(true); }
	[UnitTest] public void FailsAnAssertion() { SharpUnit.Assert.Equal("a<b", "a&b"); }
	/// <summary>
	/// ExpectException registers the expected type. Throwing a matching ArgumentException then
	/// counts as a pass.
	/// </summary>
	[UnitTest] public void ThrowsWhatItExpects() { SharpUnit.Assert.ExpectException(new ArgumentException()); throw new ArgumentException("bad"); }
	/// <summary>
	/// Nothing is thrown, so the pending expectation fails. It is reported as an equal assertion on
	/// the type name.
	/// </summary>
	[UnitTest] public void ExpectsWhatNeverComes() { SharpUnit.Assert.ExpectException(new InvalidOperationException()); }
	/// <summary>
	/// Comparing an exception with null fails as an exception assertion.
	/// </summary>
	[UnitTest] public void MissesAnException() { SharpUnit.Assert.Equal(new Exception("wanted"), null); }
	/// <summary>
	/// Not marked with UnitTest, so AddAll leaves it out; NumRun stays at 5 and its throw never
	/// counts.
	/// </summary>
	public void NotMarked() { throw new Exception("not a test"); }
}

public class ToolsUnitTestTests
{
	[Fact]
	public void RunnerRunsTheNamedClassesAndReportsToTheLogAndAnXmlFile()
	{
		World.Fresh();
		// World.Fresh only names the persistent data folder, and the XML report is written there,
		// so the folder is made first.
		Directory.CreateDirectory(Application.persistentDataPath);
		List<string> log = ToolsMemoryTests.CaptureLog();
		var runner = new GameObject("tests").AddComponent<Unity3D_TestRunner>();
		// NoSuchTests names no class, so the runner logs an error and carries on with the other
		// class.
		runner.namesOfClassesToTest = new[] { "UnitUnitTests", "NoSuchTests" };
		Engine.Step();

		// UnitUnitTests checks each field-size rule; a broken rule would be logged as a failure here.
		Xunit.Assert.Equal(new[] { "Error: No unit test class named NoSuchTests", "Log: 2 tests run, 0 failed" }, log.ToArray());
		XElement suite = XDocument.Load(Path.Combine(Application.persistentDataPath, "TestResults.xml")).Root;
		Xunit.Assert.Equal("2", (string)suite.Attribute("tests"));
		Xunit.Assert.Equal("0", (string)suite.Attribute("failures"));
	}

	[Fact]
	public void SuiteCountsFailuresAndExpectedExceptionsAndReportersListThem()
	{
		World.Fresh();
		Directory.CreateDirectory(Application.persistentDataPath);
		ToolsSampleCases.setUps = ToolsSampleCases.tearDowns = 0;
		var suite = new TestSuite();
		suite.AddAll(new ToolsSampleCases());
		TestResult result = suite.Run(null);

		Xunit.Assert.Equal(5, result.NumRun);
		Xunit.Assert.Equal(3, result.NumFailed);
		// SetUp and TearDown run around each of the five tests, including the failing and throwing
		// ones.
		Xunit.Assert.Equal(5, ToolsSampleCases.setUps);
		Xunit.Assert.Equal(5, ToolsSampleCases.tearDowns);
		// The pending expected exception is cleared after the run, so none leaks into later tests.
		Xunit.Assert.Null(SharpUnit.Assert.Exception);
		// Messages are sorted so the asserts don't depend on the order in which the tests ran.
		string[] messages = result.ErrorList.Select(e => e.Message).OrderBy(m => m).ToArray();
		// Of the three messages, only this one ends with the class and method name.
		Xunit.Assert.Equal("equal assertion failed: expected \"System.InvalidOperationException\" but got \"\"\nToolsSampleCases.ExpectsWhatNeverComes", messages[0]);
		Xunit.Assert.Equal("equal exception assertion failed: expected System.Exception: wanted but got null", messages[1]);
		Xunit.Assert.Equal("equal string assertion failed: expected a<b but got a&b", messages[2]);

		List<string> log = ToolsMemoryTests.CaptureLog();
		new Unity3D_TestReporter().LogResults(result);
		Xunit.Assert.Equal("Log: 5 tests run, 3 failed", log[0]);
		// Each failure is logged as its own error line after the summary line.
		Xunit.Assert.Equal(3, log.Count(l => l.StartsWith("Error: equal")));

		string file = Path.Combine(Application.persistentDataPath, "r.xml");
		var xml = new XML_TestReporter();
		xml.Init(file);
		xml.LogResults(result);
		XElement root = XDocument.Load(file).Root;
		Xunit.Assert.Equal("5", (string)root.Attribute("tests"));
		Xunit.Assert.Equal("3", (string)root.Attribute("failures"));
		// The message is read back unescaped, so the < and & in it survive the trip through XML.
		Xunit.Assert.Contains("equal string assertion failed: expected a<b but got a&b", root.Elements("failure").Select(f => (string)f.Attribute("message")));
	}
}
