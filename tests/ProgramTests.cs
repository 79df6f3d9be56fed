/*
 * Writes random bytes of the given length to TestFile.xml, runs the program's entry point with
 * empty console input and captured output, and checks the printed report.
 */
using System;
using System.IO;
using Xunit;

namespace ByteTruncationRepro
{
	public class ProgramTests
	{
		[Theory]
		[InlineData(20000, "")]
		[InlineData(8000, "Byte length in 8000, Byte length out 8000. Data truncated.")]
		public void MainReportsOnlyExactly8000BytesComingBack(int length, string expected)
		{
			var bytes = new byte[length];
			new Random().NextBytes(bytes);
			// Makes the relative TestFile.xml path resolve to the test binaries folder.
			Directory.SetCurrentDirectory(AppContext.BaseDirectory);
			File.WriteAllBytes("TestFile.xml", bytes);
			var output = new StringWriter();
			Console.SetIn(new StringReader(""));
			Console.SetOut(output);

			// Passing null arguments requires an entry point with no parameters.
			typeof(TestEntity).Assembly.EntryPoint.Invoke(null, null);

			Assert.Equal(expected, output.ToString().Trim());
		}
	}
}
