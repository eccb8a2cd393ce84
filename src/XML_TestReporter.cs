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
		m_fileName = fileName;
		m_file = new StreamWriter(m_fileName, false);
	}
	
	public override void LogResults(TestResult result)
	{
		m_file.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
		base.LogResults(result);
		m_file.WriteLine("</testsuite>");
		m_file.Close();
		m_file = null;
	}
	
	protected override void LogSummary()
	{
		m_file.WriteLine("<testsuite tests=\"" + m_result.NumRun + "\" failures=\"" + m_result.NumFailed + "\">");
	}
	
	protected override void LogFailure(Exception error)
	{
		m_file.WriteLine("\t<failure message=\"" + System.Security.SecurityElement.Escape(error.Message) + "\">" + System.Security.SecurityElement.Escape(error.StackTrace) + "</failure>");
	}
}
