/*
 * Reports an exception caught around a callback, so that it is logged instead of lost.
 */
using System;
using UnityEngine;

public static class ExceptionReporter
{
	public static void ReportException(Exception e)
	{
		Debug.LogError("Exception: " + e);
	}
}
