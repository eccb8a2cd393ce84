/*
 * TestReporter subclass for XML output. It keeps the file name given to Init and a StreamWriter
 * for that file, and overrides the result, summary and failure hooks.
 */
using System; 
using System.IO;
using SharpUnit;

/// <summary>
/// Very simple class for writing XML documents.
/// </summary>
public class XML_TestReporter : TestReporter
{
	protected string m_fileName;  	
	protected StreamWriter m_file;		// non-SharpUnit class.
	
	public XML_TestReporter()
	{
	}

	public void Init(string fileName)
	{

	}
	
	public override void LogResults(TestResult result)
	{
	}
	
	protected override void LogSummary()
	{
	}
	
	protected override void LogFailure(Exception error)
	{
	}
}
