using System;
using LanroTra;

namespace pdf
{
	internal class ClassMain
	{
		/// <summary>
		/// Program opens this URL in the main window at startup.
		/// </summary>
		public static string UrlBaiduWeb = "";

		public static string UrlDeeplWeb = "";

		public static string str_vsen = "";

		public static string PrimaryScript = "";

		public static string SecondaryScript = "";

		public static string BaiduScript = "";

		public static int ApiCallCount = 1;

		public static bool isLogin = true;

		public static string erweimaUrl = "";

		public static int jifenNum = 0;

		public static string UsageLimit = "";

		public static string BaiduTranslateApi;

		public static string ActivationState;

		public static string BusinessStatus;

		public static string BusinessStatusExtra;

		public static string isPromptToSave;

		public static string version;

		public static bool isVersion;

		public static bool isloadApk;

		public static bool isOpenUpdate;

		public static string HCpath;

		/// <summary>
		/// Built from ClassM.rpath, so it resolves to a "temp" entry under the startup folder.
		/// </summary>
		public static string filePath = ClassM.rpath + "temp";

		public static bool isDanChuangKou = false;

		public static string baiduAPPid;

		public static string baidumiyao;

		/// <summary>
		/// Shared by all callers. Random is not thread-safe, so use it from one thread only.
		/// </summary>
		public static Random rang = new Random();

		public static int deeplId;

		public static bool lockfy = false;
	}
}
