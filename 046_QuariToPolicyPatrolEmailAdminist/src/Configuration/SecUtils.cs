/*
 * Accepts a password only when it holds at least one ASCII digit, one upper-case letter and one
 * lower-case letter and is seven or more characters long.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Configuration {
	#region Security Utilities
	public class SecUtils {
		public static bool PasswordIsStrong(string Password) {
			// make sure we have at least one digit, one capital and one small letter
			bool foundDigit = false;
			bool foundCap = false;
			bool foundSmall = false;
			char currChar;

			foreach(char curr in Password) {
				currChar = Convert.ToChar(curr);
				// Only '0' through '9' fall between '/' and ':', so other Unicode digits go on to
				// the letter tests.
				if((currChar > '/') && (currChar < ':')) {
					foundDigit = true;
					continue;
				}
				else if(char.IsUpper(currChar)) {
					foundCap = true;
					continue;
				}
				else if(char.IsLower(currChar)) {
					foundSmall = true;
					continue;
				}

			}

			if((foundDigit) && (foundCap) && (foundSmall) && (Password.Length > 6)) {
				return true;
			}

			return false;
		}
	}
	#endregion
}
