/*
 * Checks a buffer that keeps its items in an array followed by an overflow area. It covers
 * indexing, removal pulling overflow items forward, the range check, copying into a buffer made
 * smaller, and adding again after Clear.
 */
using Xunit;

public class ToolsBufferTests
{
	[Fact]
	public void BufferKeepsOrderAcrossItsOverflow()
	{
		World.Fresh();
		var buffer = new MemoryBuffer<int>(2);
		// The count 4 limits what is taken, so the 9 is never stored. After one removal Count is
		// 3, not 4.
		buffer.SetArray(new[] { 1, 2, 3, 4, 9 }, 4);
		Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { buffer[0], buffer[1], buffer[2], buffer[3] });

		// Removing from the array pulls the first overflow item into its tail.
		buffer.RemoveAt(0);
		Assert.Equal(3, buffer.Count);
		Assert.Equal(new[] { 2, 3, 4 }, new[] { buffer[0], buffer[1], buffer[2] });
		buffer.RemoveAt(2);
		Assert.Equal(new[] { 2, 3 }, new[] { buffer[0], buffer[1] });
		// After two removals Count is 2, so index 2 is already out of range.
		Assert.Throws<System.ArgumentOutOfRangeException>(() => buffer[2]);

		var copy = new MemoryBuffer<int>(1);
		// The destination was made with 1 yet ends up holding both items, so Copy must make room
		// past that size.
		MemoryBuffer<int>.Copy(buffer, copy);
		Assert.Equal(2, copy.Count);
		Assert.Equal(3, copy[1]);

		buffer.Clear();
		Assert.Equal(0, buffer.Count);
		buffer.Add(7);
		Assert.Equal(7, buffer[0]);
	}
}
