/*
 * Pairs a JWT token string with its expiration time.
 */
using System;

namespace FensaTix.Utility.ViewModel
{
	public class JwtViewModel
	{
		public string jwtToken { get; set; }
		public DateTime expiration { get; set; }
	}
}
