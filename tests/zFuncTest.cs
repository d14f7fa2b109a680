/*
 * Checks that zFunc settings round-trip through the file: each test starts with the file deleted
 * and buffs zeroed, and Dispose writes back the saved bytes.
 */
using System;
using System.IO;
using System.Text;
using QQ0001;
using Xunit;

public class zFuncTest : IDisposable
{
	static Encoding sjis = Encoding.GetEncoding("shift_jis");
	string file;
	byte[] old;

	//設定ファイルなしで始め、後で戻す
	public zFuncTest()
	{
		zFunc.envRead();
		file = zFunc.Dpath + @"\els1env2.bin";
		old = File.ReadAllBytes(file);
		File.Delete(file);
		Array.Clear(zFunc.buffs,0,512);
	}

	public void Dispose()
	{
		File.WriteAllBytes(file, old);
	}

	static string path()
	{
		return sjis.GetString(zFunc.sPath).TrimEnd('\0');
	}

	[Fact]
	public void Load()
	{
		zFunc.envRead();
		byte[] d = File.ReadAllBytes(file);
		// Reading without a file should create one with bytes 0 and 1 set to 1 and Lpath at offset
		// 512.
		Assert.Equal(1, d[0]);
		Assert.Equal(1, d[1]);
		Assert.Equal(zFunc.Lpath, sjis.GetString(d,512,512).TrimEnd('\0'));

		//空のパスはLpathに戻る
		Array.Clear(zFunc.sPath,0,512);
		zFunc.envWrite();
		zFunc.envRead();
		Assert.Equal(zFunc.Lpath, path());
	}

	[Fact]
	public void Save()
	{
		zFunc.envRead();
		zFunc.buffs[5] = 'x';
		Array.Clear(zFunc.sPath,0,512);
		sjis.GetBytes(@"C:\ゲーム").CopyTo(zFunc.sPath,0);
		zFunc.envWrite();
		// Wiping memory before the read proves the values come from the file.
		zFunc.buffs[5] = '\0';
		Array.Clear(zFunc.sPath,0,512);
		zFunc.envRead();
		Assert.Equal('x', zFunc.buffs[5]);
		Assert.Equal(@"C:\ゲーム", path());
	}
}
