/*
 * Builds the program, load and My Documents settings folder paths, then loads a binary settings
 * file holding a 512-char buffer followed by a 512-byte Shift_JIS path, creating it with defaults
 * if absent; envRead must run before envWrite, which writes into the folder envRead sets.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace QQ0001
{
	public class zFunc
	{
		//共通パス
		public static string Gpath;
		//読込パス
		public static string Lpath;
		//環境保存先パス
		public static string Dpath;
		public static byte[] sPath = new byte[512];
		public static char[] buffs = new char[512];

		public static void envRead()
		{
			//自己パス
			Gpath = Application.StartupPath;
			Gpath = Regex.Replace(Gpath,@"\\$","");

			//読込パス
			Lpath = Application.StartupPath + @"\save";

			//保存パス
			Dpath = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			// Dropping a trailing backslash keeps the appended folder name from producing a
			// doubled separator.
			Dpath = Regex.Replace(Dpath,@"\\$","");
			Dpath += @"\AZOOZA";

			if(File.Exists( Dpath + @"\els1env2.bin"))
			{
				using (BinaryReader br = new BinaryReader(File.OpenRead(Dpath + @"\els1env2.bin")))
				{
					br.Read(buffs,0,buffs.Length);
					br.Read(sPath,0,sPath.Length);
				}

				// A zero first byte means no path is stored, so the default load path is filled in
				// and saved.
				if (sPath[0] == 0)
				{
					Array.Clear(sPath,0,sPath.Length);
					byte[] b = Encoding.GetEncoding("shift_jis").GetBytes(Lpath);
					for (int i =0; i< b.Length; i++)
					{
						sPath[i] = b[i];
					}
					envWrite();
				}


			}else{			//パスを書き込んで　envWrite
				Array.Clear(sPath,0,sPath.Length);
				byte[] b = Encoding.GetEncoding("shift_jis").GetBytes(Lpath);
				for (int i =0; i< b.Length; i++)
				{
					sPath[i] = b[i];
				}
				buffs[0] = (char)1;
				buffs[1] = (char)1;
				envWrite();
			}
		}
		public static void envWrite()
		{
			// Creating the folder first lets the initial save succeed; an existing folder is left
			// as is.
			System.IO.Directory.CreateDirectory(Dpath);
			using (BinaryWriter bw = new BinaryWriter(File.OpenWrite(Dpath + @"\els1env2.bin")))
			{
				bw.Write(buffs);
				bw.Write(sPath);
			}
		}

	}
}
