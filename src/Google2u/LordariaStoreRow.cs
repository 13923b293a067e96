/*
 * Stores one store entry as twelve trimmed strings and lets generic code read them by position or
 * by column name. The constructor fills the fields once. The indexer defers to
 * GetStringDataByIndex, and GetStringData maps a column name to the same fields. Because of this,
 * Length, both switches and ToString must list the columns in the same order. Nothing is parsed
 * into numbers here.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class LordariaStoreRow : IGoogle2uRow
	{
		public string _isPearl;
		public string _isGold;
		public string _isAdvertising;
		public string _isInapp;
		public string _pricetext;
		public string _amounttext;
		public string _purchaseID;
		public string _amount;
		public string _price;
		public string _gaID;
		public string _amountfree;
		public string _amountpaid;

		/// <summary>
		/// The ID argument is not kept. Trim strips surrounding whitespace from every value, and a
		/// null argument throws at this point, so each column needs at least an empty string.
		/// </summary>
		public LordariaStoreRow(string __ID, string __isPearl, string __isGold, string __isAdvertising, string __isInapp, string __pricetext, string __amounttext, string __purchaseID, string __amount, string __price, string __gaID, string __amountfree, string __amountpaid)
		{
			_isPearl = __isPearl.Trim();
			_isGold = __isGold.Trim();
			_isAdvertising = __isAdvertising.Trim();
			_isInapp = __isInapp.Trim();
			_pricetext = __pricetext.Trim();
			_amounttext = __amounttext.Trim();
			_purchaseID = __purchaseID.Trim();
			_amount = __amount.Trim();
			_price = __price.Trim();
			_gaID = __gaID.Trim();
			_amountfree = __amountfree.Trim();
			_amountpaid = __amountpaid.Trim();
		}

		/// <summary>
		/// Matches the twelve cases of GetStringDataByIndex; change both together.
		/// </summary>
		public int Length
		{
			get
			{
				return 12;
			}
		}

		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}

		/// <summary>
		/// Indices 0 to 11 follow the constructor's order, e.g. 7 gives the amount. Any other
		/// index, negative ones included, returns an empty string instead of throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string ret = string.Empty;
			switch (index)
			{
				case 0: ret = _isPearl.ToString(); break;
				case 1: ret = _isGold.ToString(); break;
				case 2: ret = _isAdvertising.ToString(); break;
				case 3: ret = _isInapp.ToString(); break;
				case 4: ret = _pricetext.ToString(); break;
				case 5: ret = _amounttext.ToString(); break;
				case 6: ret = _purchaseID.ToString(); break;
				case 7: ret = _amount.ToString(); break;
				case 8: ret = _price.ToString(); break;
				case 9: ret = _gaID.ToString(); break;
				case 10: ret = _amountfree.ToString(); break;
				case 11: ret = _amountpaid.ToString(); break;
			}
			return ret;
		}

		/// <summary>
		/// Column names are the field names without the leading underscore and are compared
		/// case-sensitively. An unknown name returns an empty string, the same result as an empty
		/// cell.
		/// </summary>
		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "isPearl": ret = _isPearl.ToString(); break;
				case "isGold": ret = _isGold.ToString(); break;
				case "isAdvertising": ret = _isAdvertising.ToString(); break;
				case "isInapp": ret = _isInapp.ToString(); break;
				case "pricetext": ret = _pricetext.ToString(); break;
				case "amounttext": ret = _amounttext.ToString(); break;
				case "purchaseID": ret = _purchaseID.ToString(); break;
				case "amount": ret = _amount.ToString(); break;
				case "price": ret = _price.ToString(); break;
				case "gaID": ret = _gaID.ToString(); break;
				case "amountfree": ret = _amountfree.ToString(); break;
				case "amountpaid": ret = _amountpaid.ToString(); break;
			}
			return ret;
		}

		/// <summary>
		/// Builds one line of "{name : value} " pairs in column order, ending with a space.
		/// </summary>
		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{isPearl : " + _isPearl.ToString() + "} ";
			ret += "{isGold : " + _isGold.ToString() + "} ";
			ret += "{isAdvertising : " + _isAdvertising.ToString() + "} ";
			ret += "{isInapp : " + _isInapp.ToString() + "} ";
			ret += "{pricetext : " + _pricetext.ToString() + "} ";
			ret += "{amounttext : " + _amounttext.ToString() + "} ";
			ret += "{purchaseID : " + _purchaseID.ToString() + "} ";
			ret += "{amount : " + _amount.ToString() + "} ";
			ret += "{price : " + _price.ToString() + "} ";
			ret += "{gaID : " + _gaID.ToString() + "} ";
			ret += "{amountfree : " + _amountfree.ToString() + "} ";
			ret += "{amountpaid : " + _amountpaid.ToString() + "} ";
			return ret;
		}

	} // END LordariaStoreRow
}
