// Stands in for Mono.Android's Java.IO, Java.Net and Java.Nio types the app names: a file is a
// path on this machine, and a float buffer wraps a managed array.
using System;

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File (string pathname)
		{
			Path = pathname;
		}

		public string Path { get; }

		public string AbsolutePath => System.IO.Path.GetFullPath (Path);
	}
}

namespace Java.Net
{
	public class URL : Java.Lang.Object
	{
		readonly string spec;

		public URL (string spec)
		{
			this.spec = spec;
		}

		public override string ToString () => spec;
	}
}

namespace Java.Nio
{
	public abstract class Buffer : Java.Lang.Object
	{
		public abstract int Capacity ();
	}

	public sealed class FloatBuffer : Buffer
	{
		readonly float[] array;

		FloatBuffer (float[] array)
		{
			this.array = array;
		}

		public static FloatBuffer Wrap (float[] array) => new FloatBuffer (array);

		public override int Capacity () => array.Length;
	}
}
