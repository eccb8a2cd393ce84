/*
 * List-like buffer that stores items in a fixed array and spills any extra into an overflow list;
 * indexes run through the array and then the overflow. StartBufferWrite resets it for refilling
 * and grows the array to the last fill's total, so a refill of the same size stays in the array.
 */
using System.Collections.Generic;

public class MemoryBuffer<T>
{
	private int bufferIdx;
	private T[] buffer;
	private List<T> bufferOverflow;
	public MemoryBuffer(int initialSize)
	{
		buffer = new T[initialSize];
		bufferIdx = 0;
		bufferOverflow = new List<T>();
	}
	public int Count
	{
		get
		{
			return bufferIdx + bufferOverflow.Count;
		}
	}
	public T this[int index]
	{
		get
		{
			if (index < bufferIdx)
			{
				return buffer[index];
			}
			return bufferOverflow[index - bufferIdx];
		}
	}
	public void Add(T point)
	{
		if (bufferIdx < buffer.Length)
		{
			buffer[bufferIdx++] = point;
		}
		else
		{
			bufferOverflow.Add(point);
		}
	}
	public void RemoveAt(int idx)
	{
		if (idx >= bufferIdx)
		{
			bufferOverflow.RemoveAt(idx - bufferIdx);
			return;
		}
		// Later array items shift down one. The first overflow item then fills the last array slot
		// so the array stays full; without overflow, the array count shrinks instead.
		System.Array.Copy(buffer, idx + 1, buffer, idx, bufferIdx - idx - 1);
		if (bufferOverflow.Count > 0)
		{
			buffer[bufferIdx - 1] = bufferOverflow[0];
			bufferOverflow.RemoveAt(0);
		}
		else
		{
			buffer[--bufferIdx] = default(T);
		}
	}
	public void StartBufferWrite()
	{
		if (bufferOverflow.Count > 0)
		{
			// Example: an array of 4 with 2 overflow items becomes a new array of 6, and the old
			// contents are not kept.
			buffer = new T[buffer.Length + bufferOverflow.Count];
		}
		bufferIdx = 0;
		bufferOverflow.Clear();
	}
	public void Clear()
	{
		System.Array.Clear(buffer, 0, buffer.Length);
		bufferIdx = 0;
		bufferOverflow.Clear();
	}
	public void SetArray(T[] array, int arrayLength)
	{
		StartBufferWrite();
		for (int i = 0; i < arrayLength; i++)
		{
			Add(array[i]);
		}
	}
	public static void Copy(MemoryBuffer<T> source, MemoryBuffer<T> destination)
	{
		destination.StartBufferWrite();
		for (int i = 0; i < source.Count; i++)
		{
			destination.Add(source[i]);
		}
	}
}
