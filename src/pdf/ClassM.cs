using System.Runtime;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace LanroTra
{
	internal class ClassM
	{
		private static string sKey;

		private static string sIV;

		private static SymmetricAlgorithm mCSP;
	}
}
