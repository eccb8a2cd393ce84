using System.Collections.Generic;

public class MemoryBuffer<T>
{
	private int bufferIdx;
	private T[] buffer;
	private List<T> bufferOverflow;
	public MemoryBuffer(int initialSize)
	{
	}
	public T this[int index]
	{
		get
		{
			return default(T);
		}
	}
	public void Add(T point)
	{
	}
	public void RemoveAt(int idx)
	{
	}
	public void StartBufferWrite()
	{
	}
	public void Clear()
	{
	}
	public void SetArray(T[] array, int arrayLength)
	{
	}
	public static void Copy(MemoryBuffer<T> source, MemoryBuffer<T> destination)
	{
	}
}
