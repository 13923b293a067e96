/*
 * Signs the requests to the game's web service: the SHA-1 digest of a text, in lowercase hex.
 */
using System.Security.Cryptography;
using System.Text;

public static class Encripty {

	public static string CalculateSHA1 (string _text) {
		byte[] hash = SHA1.HashData (Encoding.UTF8.GetBytes (_text));
		StringBuilder hex = new StringBuilder ();
		foreach (byte b in hash) {
			hex.Append (b.ToString ("x2"));
		}
		return hex.ToString ();
	}
}
