using System;

namespace pdf
{
	/// <summary>
	/// Plain property bag; nothing here validates or links the fields.
	/// </summary>
	public class LoginUser
	{
		public string userGuid { get; set; }

		public string userTicket { get; set; }

		/// <summary>
		/// Holds DateTime.MinValue until assigned.
		/// </summary>
		public DateTime datatime { get; set; }

		public bool isLogin { get; set; }

		public string userJiFen { get; set; }
	}
}
