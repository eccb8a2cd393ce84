/*
 * SharpUnit test case for field-size measurement. The constructor builds one SizeTestClass whose
 * const, static, value-type, reference, array, list, char and string fields give the tests a fixed
 * layout to measure. SetUp and TearDown are overridden as no-ops, so that one instance carries
 * over between test methods.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using SharpUnit;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Tests the code found in Util.cs
/// </summary>
public class UnitUnitTests : TestCase
{
	private readonly SizeTestClass testClass;
	
	#region Test_GetFieldSizeInBytes classes

	// Holds fields of different basic data types.
	// and a complex structure.
	private class SizeTestClass
	{
		// const cannot have memory allocated for them.
		public const float dontIncludeMe3 = 0;
		
		/// <summary>
		/// Static fields belong to the type rather than to each instance, so they add nothing to an
		/// object's own size.
		/// </summary>
		private static SizeTestStruct dontIncludeMe4;
		private static int dontIncludeMe6;
		
		private byte a;
		private Int16 b;
		private Int32 b1;
		private Int64 c;
		private float d;
		private double e;
		private Vector4 h;

		/// <summary>
		/// A class-typed field stores only a reference, while the struct field k2 stores its two
		/// ints inline.
		/// </summary>
		private SizeTestClass2 k;		
		private SizeTestStruct k2;
		
		/// <summary>
		/// Arrays and lists are references too; their elements live in separate heap objects.
		/// </summary>
		public int[] l			= new int[]			{ 1, 2, 3 };
		public SizeTestClass2[] m = new SizeTestClass2[]	{ new SizeTestClass2(), new SizeTestClass2() };
		public SizeTestStruct[] m2 = new SizeTestStruct[]	{ new SizeTestStruct(), new SizeTestStruct() };
		
		public List<int> n			= new List<int>();
		public List<SizeTestClass2> o 	= new List<SizeTestClass2>();
		public List<SizeTestStruct> p 	= new List<SizeTestStruct>();
        
		/// <summary>
		/// A char is two bytes in .NET, since it holds one UTF-16 code unit.
		/// </summary>
		public char r;
		public string s;
	}

	// holds nothing
	private class SizeTestClass2
	{
	}
	
	enum SizeTestEnum { a }
	
	private struct SizeTestStruct
	{
		int a;	// 4 bytes
		int b;	// 4 bytes
		// TOTAL: 8 bytes
	}
	#endregion

	public UnitUnitTests()
	{
		testClass = new SizeTestClass();
	}
	
	public override void SetUp() {}
	public override void TearDown() {}
	
	// Measured size of the named field of SizeTestClass.
	private static int FieldSize(string name)
	{
		return Util.GetFieldSizeInBytes(typeof(SizeTestClass).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic));
	}

	[UnitTest]
	public void Test_GetFieldSizeInBytes()
	{
		Assert.Equal(0, FieldSize("dontIncludeMe3"), "const");
		Assert.Equal(0, FieldSize("dontIncludeMe4"), "static struct");
		Assert.Equal(0, FieldSize("dontIncludeMe6"), "static int");
		Assert.Equal(1, FieldSize("a"), "byte");
		Assert.Equal(2, FieldSize("b"), "Int16");
		Assert.Equal(4, FieldSize("b1"), "Int32");
		Assert.Equal(8, FieldSize("c"), "Int64");
		Assert.Equal(4, FieldSize("d"), "float");
		Assert.Equal(8, FieldSize("e"), "double");
		Assert.Equal(16, FieldSize("h"), "Vector4");
		Assert.Equal(8, FieldSize("k2"), "struct");
		Assert.Equal(2, FieldSize("r"), "char");
		foreach (string reference in new string[] { "k", "l", "m", "m2", "n", "o", "p", "s" })
		{
			Assert.Equal(IntPtr.Size, FieldSize(reference), reference);
		}
	}

	[UnitTest]
	public void Test_GetObjectFieldSizeInBytes()
	{
		// a, b, b1, c, d, e, h, k2, r hold 53 bytes; k, l, m, m2, n, o, p, s are references.
		Assert.Equal(53 + 8 * IntPtr.Size, Util.GetObjectFieldSizeInBytes(testClass));
	}		
}
