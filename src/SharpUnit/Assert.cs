/*
 * Assertion helpers for SharpUnit tests. Each static method checks one condition and, on failure,
 * throws a plain System.Exception. The message names the check, shows the expected and actual
 * values, and appends the caller's message when one is given. A failed assertion therefore stops
 * the test method at that line, and the thrown exception is the record of the failure.
 */
using System;
using SharpUnit;
using UnityEngine;

namespace SharpUnit
{
	public class Assert
	{
		public Assert()
		{
		}
		
		/// <summary>
		/// Static, so one value is shared by all tests and lasts until it is set again.
		/// </summary>
		private static Exception ms_exception = null;
		public static Exception Exception
		{
			get { return ms_exception; }
			set { ms_exception = value; }
		}

		public static void ExpectException(Exception ex)
		{
			ms_exception = ex;
		}

		/// <summary>
		/// Throws when the condition is false; the overload that takes msg appends it after a
		/// space.
		/// </summary>
		public static void True (bool boolean)
		{
			if(boolean == false)
			{
				throw new Exception("true assertion failed.");
			}
		}

		public static void True (bool boolean, string msg)
		{
			if(boolean == false)
			{
				throw new Exception("true assertion failed. " + msg);
			}
		}

		/// <summary>
		/// Mirror of True: throws when the condition is true.
		/// </summary>
		public static void False (bool boolean)
		{
			if(boolean == true)
			{
				throw new Exception("false assertion failed.");
			}
		}

		public static void False (bool boolean, string msg)
		{
			if(boolean == true)
			{
				throw new Exception("false assertion failed. " + msg);
			}
		}

		/// <summary>
		/// obj is typed object, so this is a reference check. A destroyed UnityEngine.Object, which
		/// Unity's own == reports as null, still counts as non-null here.
		/// </summary>
		public static void Null (object obj)
		{
			if(obj != null)
			{
				throw new Exception("null assertion failed.");
			}
		}

		public static void Null (object obj, string msg)
		{
			if(obj != null)
			{
				throw new Exception("null assertion failed. " + msg);
			}
		}

		public static void NotNull (object obj)
		{
			if(obj == null)
			{
				throw new Exception("notnull assertion failed.");
			}
		}

		public static void NotNull (object obj, string msg)
		{
			if(obj == null)
			{
				throw new Exception("notnull assertion failed. " + msg);
			}
		}

		/// <summary>
		/// This overload puts the expected and actual values on separate lines; the msg overload
		/// uses a one-line message followed by msg on a new line.
		/// </summary>
		public static void Equal( int wanted, int got)
		{
			if(got != wanted)
			{
				throw new Exception("\nExpected: " + wanted + " \nGot     : " + got);
			}
		}
		
		public static void Equal( int wanted, int got, string msg)
		{
			if(got != wanted)
			{
				throw new Exception("equal int assertion failed: expected " + wanted + " but got " + got + "\n" + msg);
			}
		}

		/// <summary>
		/// Exact comparison with no tolerance, so values that differ in the last bit fail. NaN
		/// never equals itself, so Equal(float.NaN, float.NaN) always throws.
		/// </summary>
		public static void Equal( float wanted, float got)
		{
			if(got != wanted)
		  	{
				throw new Exception("equal assertion failed: expected \"" + wanted + "\" but got \"" + got + "\"");
			}
		}

		public static void Equal( float wanted, float got, string msg)
		{
			if(got != wanted)
		  	{
				throw new Exception("equal float assertion failed: expected \"" + wanted + "\" but got \"" + got + "\"\n" + msg);
			}
		}

		/// <summary>
		/// String == compares text, so distinct string objects with equal text pass, and null
		/// matches only null.
		/// </summary>
		public static void Equal( string wanted, string got)
		{
			if(got != wanted)
			{
				throw new Exception("equal string assertion failed: expected " + wanted + " but got " + got);
			}
		}

		public static void Equal( string wanted, string got, string msg)
		{
			if(got != wanted)
			{
				throw new Exception("equal assertion failed: expected " + wanted + " but got " + got + "\n" + msg);
			}
		}

		public static void Equal( bool wanted, bool got)
		{
			if(got != wanted)
			{
				throw new Exception("equal assertion failed: expected \"" + wanted + "\" but got \"" + got + "\"");
			}
		}

		public static void Equal( bool wanted, bool got, string msg)
		{
			if(got != wanted)
			{
				throw new Exception("equal assertion failed: expected \"" + wanted + "\" but got \"" + got + "\"\n" + msg);
			}
		}

		/// <summary>
		/// Compares references, since Exception does not override equality. On a mismatch it
		/// rethrows got itself instead of a new message exception, so the test sees the original
		/// exception and its message; when got is null it throws a message exception instead.
		/// </summary>
		public static void Equal( Exception wanted, Exception got)
		{
			if(got != wanted)
			{
				throw got ?? new Exception("equal exception assertion failed: expected " + wanted + " but got null");
			}
		}
		
		public static void Equal( Exception wanted, Exception got, string msg)
		{
			if(got != wanted)
			{
				throw got ?? new Exception("equal exception assertion failed: expected " + wanted + " but got null\n" + msg);
			}
		}

		/// <summary>
		/// object.Equals returns true for the same reference or two nulls, false if only one side
		/// is null, and otherwise calls got.Equals(wanted). A boxed int 3 against a boxed long 3
		/// therefore fails, because Int32.Equals requires the same type.
		/// </summary>
		public static void Equal( object wanted, object got)
		{
			if(!object.Equals(got, wanted))
		  	{
				throw new Exception("equal assertion failed: expected \"" + wanted + "\" but got \"" + got + "\"");
			}
		}
		
		public static void Equal( object wanted, object got, string msg)
		{
			if(!object.Equals(got, wanted))
		  	{
				throw new Exception("equal assertion failed: expected \"" + wanted + "\" but got \"" + got + "\"\n" + msg);
			}
		}
	}
}
