using System.Runtime;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace LanroTra
{
	internal class ClassM
	{
		/// <summary>
		/// Always ends with a separator, so file names can be appended directly.
		/// </summary>
		public static string rpath = Application.StartupPath + System.IO.Path.DirectorySeparatorChar;

		private static string sKey;

		private static string sIV;

		private static SymmetricAlgorithm mCSP;
	}
}
