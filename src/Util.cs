using UnityEngine;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using Object = UnityEngine.Object;
using System;

public class Util
{
	public const float HOURS_TO_SECONDS = 60 * 60; // 3600
	public const string MAIN_RESOURCE_LOC_ASSET_REL = "template/resources";
	public const string MAIN_RESOURCE_LOC_PROJECT_REL = "Assets/template/resources";
	
	internal const float cos45 = .7071f;	// cosine of 45 degrees, cached for speed


	private static bool guiColorSet = false;

	public static List<string> debugList;
	private static Dictionary<string, int> LogThrottler;
	private static int logCount;
	private static Dictionary<int, string> levelLookup;

	private static float _version = 0;

	public delegate void FileOperation(FileInfo f);

    public class Probe
    {
        private RaycastHit hit;
        private Ray ray;

        internal GameObject lastHit;
        internal bool lastShotHit;

        private int mask;        

        public Probe( int m )
        {
            mask = m;      
        }
    }
    	
	public static void RecurseFolder(DirectoryInfo dir, Action<string> callback)
	{
		foreach(var subDir in dir.GetDirectories())
			RecurseFolder(subDir, callback);
		
		foreach (var f in dir.GetFiles("*.prefab"))
		{
			callback(f.FullName);
		}
		
		foreach (var f in dir.GetFiles("*.asset"))
		{
			callback(f.FullName);
		}
	}
	
	public static void SetQualityLevel(string name)
	{
		string[] names = QualitySettings.names;
		
		for(int i = 0, c = names.Length; i < c; ++i)
		{
			if(name == names[i])
			{
				if(QualitySettings.GetQualityLevel() != i)
					QualitySettings.SetQualityLevel(i);
				break;
			}
		}
	}

	public static void SetGUIColor(Color color)
	{
		GUI.color = color;
	}

	public static void RestoreGUIColor()
	{
		GUI.color = Color.white;

	}

	internal static void HandleLog(string logString, string stackTrace, LogType type)
	{
	}

	public static void SafeDestroy(Object o)
	{
		if (o == null) return;
		if (Application.isPlaying)
			Object.Destroy(o);
		else
			Object.DestroyImmediate(o);
	}

	public static void SafeDestroy(Material m)
	{
		SafeDestroy((Object)m);
	}

	public static void SafeDestroy(Shader s)
	{
		SafeDestroy((Object)s);
	}

	public static void SafeDestroy(GameObject o)
	{
		SafeDestroy((Object)o);
	}

    public class DrawArea
    {       
        public DrawArea(Vector3 min, Vector3 max)
        {
        }

        public void DrawLine(Vector3 a, Vector3 b, Color c)
        {
            Debug.DrawLine(a, b, c);
        }

        public void DrawRay(Vector3 start, Vector3 dir, Color c)
        {
            Debug.DrawRay(start, dir, c);
        }

        public void DrawRect(Vector3 a, Vector3 b, Color c)
        {
            DrawLine(a, new Vector3(a.x, a.y, b.z), c);
            DrawLine(a, new Vector3(a.x, b.y, a.z), c);
            DrawLine(new Vector3(a.x, a.y, b.z), new Vector3(a.x, b.y, b.z), c);
            DrawLine(new Vector3(a.x, b.y, a.z), new Vector3(a.x, b.y, b.z), c);
        }

        public void DrawDiamond(Vector3 a, Vector3 b, Color c)
        {
            float x = (a.x + b.x) / 2;
            float y = (a.y + b.y) / 2;
            float z = (a.z + b.z) / 2;

            DrawLine(new Vector3(x, a.y, z), new Vector3(b.x, y, z), c);
            DrawLine(new Vector3(b.x, y, z), new Vector3(x, b.y, z), c);
            DrawLine(new Vector3(x, b.y, z), new Vector3(a.x, y, z), c);
            DrawLine(new Vector3(a.x, y, z), new Vector3(x, a.y, z), c);
        }

        public void DrawRect(Vector3 corner, Vector3 dirA, Vector3 dirB, Color c)
        {
            DrawLine(corner, corner + dirA, c);
            DrawLine(corner, corner + dirB, c);
            DrawLine(corner + dirA, corner + dirA + dirB, c);
            DrawLine(corner + dirB, corner + dirA + dirB, c);
        }

        public void DrawCube(Vector3 corner, Vector3 dirA, Vector3 dirB, Vector3 dirC, Color c)
        {
            // Spline between the xz-plane of the rect
            DrawRect(corner, dirA, dirB, c);

            // Spline from near corner to far corner on the z-axis
            DrawLine(corner, corner + dirC, c);
            DrawLine(corner + dirA, corner + dirA + dirC, c);
            DrawLine(corner + dirB, corner + dirB + dirC, c);
            DrawLine(corner + dirA + dirB, corner + dirA + dirB + dirC, c);

            // Draw the far xy-plane of the rect
            DrawRect(corner + dirC, dirA, dirB, c);
        }
    }

    public class DrawArea3D : DrawArea
    {
        public Matrix4x4 matrix;

        public DrawArea3D(Vector3 min, Vector3 max, Matrix4x4 matrix) : base(min, max)
        {
            this.matrix = matrix;
        }
    }

	public class SmoothFollower
	{
		private float smoothingTime;
		private float prediction;	// prediction time		

		public SmoothFollower(float smoothingTime)
		{
			this.smoothingTime = smoothingTime;
			this.prediction = 0;
		}					

		public SmoothFollower(float smoothingTime, float prediction)
		{
			this.smoothingTime = smoothingTime;
			this.prediction = prediction;
		}		
	}

	private class ArbitraryDecimal
	{
		private byte[] digits;
		private int decimalPoint;

		internal ArbitraryDecimal(long x)
		{
		}

		internal void MultiplyBy(int amount)
		{
		}

		internal void Shift(int amount)
		{
		}

		internal void Normalize()
		{
		}
	}
	
	/// <summary>
	/// Sets this.active for a game object.  But is like recursive.  Applies to all children too.
	/// </summary>
	/// <param name="o"></param>
	/// <param name="on"></param>
	public static void SetActive(GameObject o, bool on)
	{
		o.SetActiveRecursively( on );
	}	

	public static void SetActive(GameObject o, bool on, bool enableParentFirst)
	{
		if (enableParentFirst && on)
			o.SetActive(true);
		foreach (Transform child in o.transform)
			SetActive(child.gameObject, on, enableParentFirst);
		if (!(enableParentFirst && on))
			o.SetActive(on);
	}

	/// <summary>
	/// This function added because the GameObject.SetActiveRecursively() function will leave zombie 
	/// transforms permanently leaked in the game.  This should be the drop in replacement
	/// for that script.
	/// </summary>
	/// <param name="o">Object to turn on or off.</param>
	/// <param name="on">New activity state</param>
	[Obsolete("Please use Util.SetActive() instead")]
	internal static void SetActiveRecursivelyWithoutLeakingMemory(GameObject o, bool on)
	{		
		o.SetActiveRecursively(on);
		
        if (on) 
        {            
             for( int i = 0; i < o.transform.GetChildCount(); i++ )
             {
				Transform child = o.transform.GetChild( i );
				SetActive( child.gameObject, on );

             }          
        }
		else
		{
            for( int i = o.transform.GetChildCount() - 1; i >= 0; i-- )
             {
				Transform child = o.transform.GetChild( i );
				SetActive( child.gameObject, on );
             }          
		}		
	}

	/// <summary>
	/// Sets every item in this objec tto a layer
	/// </summary>
	/// <param name="o"></param>
	/// <param name="layer"></param>
	internal static void SetLayerRecursively(GameObject o, int layer)
	{		
		o.layer = layer;
		
		o.ForEachChild( (child) =>
		{
			SetLayerRecursively(child.gameObject, layer);
		});
	}
	
	//	TRS is a shortened form of the term "translation, rotation, and scale,"

	public static void TransformFromMatrix(Matrix4x4 matrix, Transform trans)
	{
		Vector3 forward;
		forward.x = matrix.m02;
		forward.y = matrix.m12;
		forward.z = matrix.m22;
		
		Vector3 upwards;
		upwards.x = matrix.m01;
		upwards.y = matrix.m11;
		upwards.z = matrix.m21;
		
		trans.rotation = Quaternion.LookRotation(forward, upwards);
		trans.localScale = matrix.ExtractScale();
		trans.position = matrix.GetColumn(3);
	}

	// Optimized if you already have the matrix, use translation instead
	// of ExtractTranslation vector
	public static void TranslateMatrix(ref Matrix4x4 m, Vector3 position)
	{
		m.m03 = m.m03 + position.x;
		m.m13 = m.m13 + position.y;
		m.m23 = m.m23 + position.z;
	}
	
	public static void DrawCross(Vector3 pos, Color color)
	{
		DrawCross(pos, color, 0, true);
	}
	
	public static void DrawCross(Vector3 pos, Color color, float duration, bool depthTest)
	{
		float halfScale = 1f / 2;
		Debug.DrawLine(pos + new Vector3(0, 0, -halfScale),
		               pos + new Vector3(0, 0, halfScale), color, duration, depthTest);
		Debug.DrawLine(pos + new Vector3(-halfScale, 0, 0),
		               pos + new Vector3(halfScale, 0, 0), color, duration, depthTest);
	}
	
	internal static float overshootAmount = 0;
    public static void SetOvershootAmount(float amount)
    {
		overshootAmount = amount;
	}
	
	public static void ResetOvershootAmount()
	{
		overshootAmount = 0;
	}


	public static void NormalizeQuaternion(ref Quaternion q)
	{
		float mag = Mathf.Sqrt (q.x*q.x + q.y*q.y + q.z*q.z + q.w*q.w);
		
		q.x /= mag;
		q.y /= mag;
		q.z /= mag;
		q.w /= mag;
	}
    
	public static void DoReplacements(Transform t, string key, object val)
	{
		Dictionary<string, object> replacements = new Dictionary<string, object>();
		
		replacements[key] = val;
		
		DoReplacements(t, replacements);
	}

	/// <summary>
	/// Recursively search for all children with a SkinManager
	/// </summary>
	/// <param name="t"></param>
	/// <param name="replacements"></param>
	public static void DoReplacements(Transform t, Dictionary<string, object> replacements)
	{
		// if we don't have a skin manager, then get on.
		if (t.GetComponent<SkinManager>() == null)
		{
			for (int i = 0; i < t.childCount; i++)			
				DoReplacements(t.GetChild(i), replacements);
						
			return;			
		}
		
		t.GetComponent<SkinManager>().Replace(replacements);					
	}		

	public static void TimePrefRefresh(string prefname)
	{
		PlayerPrefs.SetString(prefname, DateTime.Now.ToString("o"));
	}

	public static void Draw3DGrid(Vector3 center, int extendSize, Color color)
	{
		Vector3 NW_LF_bottom = (new Vector3(center.x - extendSize, center.y - extendSize, center.z + extendSize));
		Vector3 NE_RT_bottom = (new Vector3(center.x + extendSize, center.y - extendSize, center.z + extendSize));
		Vector3 SE_RT_bottom = (new Vector3(center.x + extendSize, center.y - extendSize, center.z - extendSize));
		Vector3 SW_LF_bottom = (new Vector3(center.x - extendSize, center.y - extendSize, center.z - extendSize));
		
		Vector3 NW_LF_top = NW_LF_bottom + Vector3.up * (2 * extendSize);
		Vector3 NE_RT_top = NE_RT_bottom + Vector3.up * (2 * extendSize);
		Vector3 SE_RT_top = SE_RT_bottom + Vector3.up * (2 * extendSize);
		Vector3 SW_LF_top = SW_LF_bottom + Vector3.up * (2 * extendSize);

		// Draw 3d cube
		Debug.DrawLine(NE_RT_top, NW_LF_top, color);
		Debug.DrawLine(NW_LF_top, SW_LF_top, color);
		Debug.DrawLine(NE_RT_bottom, NW_LF_bottom, color);
		Debug.DrawLine(NW_LF_bottom, SW_LF_bottom, color);		
		Debug.DrawLine(NE_RT_top, NE_RT_bottom, color);
		Debug.DrawLine(NW_LF_top, NW_LF_bottom, color);		
		Debug.DrawLine(SW_LF_top, SE_RT_top, color);
		Debug.DrawLine(SW_LF_bottom, SE_RT_bottom, color);		
		Debug.DrawLine(SE_RT_top, NE_RT_top, color);
		Debug.DrawLine(SW_LF_top, SW_LF_bottom, color);		
		Debug.DrawLine(SE_RT_top, SE_RT_bottom, color);
		Debug.DrawLine(SW_LF_top, SW_LF_bottom, color);		
		Debug.DrawLine(SE_RT_bottom, NE_RT_bottom, color);
		Debug.DrawLine(SW_LF_bottom, SW_LF_top, color);		
	}

    /// <summary>
    /// ClearLog is used to clear the log via scripting.
    /// </summary>
    public static void ClearLog()
    {
#if UNITY_EDITOR
        Type logEntries;
        MethodInfo clearConsoleMethod;

        System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(UnityEditor.SceneView));
        logEntries = assembly.GetType("UnityEditorInternal.LogEntries");
        clearConsoleMethod = logEntries.GetMethod("Clear");
        clearConsoleMethod.Invoke(new object(), null);
#endif
    }

    public static void PrintMemoryUsage(string title = "")
    {
        Debug.Log(title + " texture memory: " + UnityEngine.Profiling.Profiler.GetRuntimeMemorySize(Resources.Load<Object>("textures/FloorScale_Drawing_UV")));
        Debug.Log(title + " mesh memory: " + UnityEngine.Profiling.Profiler.GetRuntimeMemorySize(Resources.Load<Object>("models/floorScale.madmesh")));
    }		

	/// <summary>
	/// Bytes a field takes in each object: none for const and static fields, a value type its size
	/// (a char two, an enum its underlying type, a struct the sum of its fields), a reference one pointer.
	/// </summary>
	public static int GetFieldSizeInBytes(FieldInfo field)
	{
		if (field.IsStatic || field.IsLiteral) return 0;
		switch (Type.GetTypeCode(field.FieldType))
		{
			case TypeCode.Boolean: case TypeCode.Byte: case TypeCode.SByte: return 1;
			case TypeCode.Char: case TypeCode.Int16: case TypeCode.UInt16: return 2;
			case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Single: return 4;
			case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Double: case TypeCode.DateTime: return 8;
			case TypeCode.Decimal: return 16;
		}
		if (!field.FieldType.IsValueType) return IntPtr.Size;
		int size = 0;
		foreach (FieldInfo f in field.FieldType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) size += GetFieldSizeInBytes(f);
		return size;
	}

	// The sum of the sizes of an object's own fields.
	public static int GetObjectFieldSizeInBytes(object o)
	{
		int size = 0;
		foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) size += GetFieldSizeInBytes(f);
		return size;
	}
}
