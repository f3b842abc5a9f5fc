/*
 * Checks the zip round trip: compressing a project folder into a zip beside it removes the folder,
 * and decompressing restores the same files. A wrong password fails and leaves no folder behind.
 * Each test instance works under its own random temp root, which Dispose deletes with everything
 * in it.
 */
using System;
using System.IO;
using NSZipLib;
using Xunit;

namespace NSZipLib.Tests
{
	public class ZipLibTests : IDisposable
	{
		readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public void Dispose() { Directory.Delete(root, true); }

		string MakeProject()
		{
			string prj = Path.Combine(root, "prj");
			Directory.CreateDirectory(Path.Combine(prj, "sub"));
			File.WriteAllText(Path.Combine(prj, "a.txt"), "alpha");
			File.WriteAllText(Path.Combine(prj, "sub", "b.txt"), "beta");
			return prj;
		}

		static void AssertProject(string prj)
		{
			Assert.Equal("alpha", File.ReadAllText(Path.Combine(prj, "a.txt")));
			Assert.Equal("beta", File.ReadAllText(Path.Combine(prj, "sub", "b.txt")));
		}

		[Theory]
		[InlineData(null)]
		[InlineData("secret")]
		public void CompressRemovesFolderAndDecompressRestoresIt(string password)
		{
			string prj = MakeProject();
			IDZipLib zip = new ZipLib();
			// As asserted here, CompressFile reports success with an empty string, while
			// DecompressFile below reports 0 for success and 1 for failure.
			Assert.Equal("", zip.CompressFile(root, "prj", "prj.zip", password));
			Assert.False(Directory.Exists(prj));
			Assert.True(File.Exists(Path.Combine(root, "prj.zip")));

			Assert.Equal(0, zip.DecompressFile(root, "prj", ".zip", password));
			AssertProject(prj);
		}

		[Fact]
		public void DecompressWithWrongPasswordFailsAndLeavesNoFolder()
		{
			MakeProject();
			IDZipLib zip = new ZipLib();
			zip.CompressFile(root, "prj", "prj.zip", "secret");

			Assert.Equal(1, zip.DecompressFile(root, "prj", ".zip", "wrong"));
			// A failed decompress must not leave a partly filled folder.
			Assert.False(Directory.Exists(Path.Combine(root, "prj")));
		}
	}
}
