/*
 * Stores the first argument, encoded as Shift_JIS, as the path in the settings, then prints the
 * settings file location and the stored path.
 */
using System;
using System.Text;
using QQ0001;

class Example
{
	static void Main(string[] args)
	{
		zFunc.envRead();
		Encoding sjis = Encoding.GetEncoding("shift_jis");
		//引数があればパスを保存
		if (args.Length > 0)
		{
			// Clearing first keeps a shorter new path from keeping the old path's trailing bytes.
			Array.Clear(zFunc.sPath,0,zFunc.sPath.Length);
			sjis.GetBytes(args[0]).CopyTo(zFunc.sPath,0);
			zFunc.envWrite();
		}
		Console.WriteLine(zFunc.Dpath + @"\els1env2.bin");
		Console.WriteLine(sjis.GetString(zFunc.sPath).TrimEnd('\0'));
	}
}
