/*
 * Holds one trimmed text and exposes it as column 0 or column "TEXT" through the row interface.
 * Any other index or name returns an empty string, and ToString wraps the text as "{TEXT : ...} ".
 */
namespace Google2u {
	using System;
	
	[Serializable()]
	public class enUSRow : IGoogle2uRow {
		public string _TEXT;
		
		/// <summary>
		/// The key is not stored. Trim removes leading and trailing whitespace, and a null text
		/// throws here.
		/// </summary>
		public enUSRow(string __ID, string __TEXT) {
			_TEXT = __TEXT.Trim();
		}
		
		#region Public Methods
		public int Length
			{
			get
				{
				return 1;
				}
			}
		
		
		public string this[int i]
			{
			get
				{
				return GetStringDataByIndex(i);
				}
			}
		
		
		public string GetStringDataByIndex(int index) {
			string retValue = string.Empty;
			switch (index) {
			case 0:
				retValue = _TEXT.ToString();
				break;
			default:
				break;
			}
			return retValue;
		}
		
		public string GetStringData(string colID) {
			string retValue = string.Empty;
			switch (colID) {
			case "TEXT":
				retValue = _TEXT.ToString();
				break;
			default:
				break;
			}
			return retValue;
		}
		
		public override string ToString() {
			string retValue = string.Empty;
			retValue += "{TEXT : " + _TEXT.ToString() + "} ";
			return retValue;
		}
		#endregion Public Methods
	}
}
