/*
 * Keeps one eagerly built table of the buddy rows, each filed under a key char_<group>_<n>, with
 * the keys held in a list parallel to the rows. Buddies.StartBuddie looks up its buddieID with
 * GetRow and reads the second underscore part of that key as its power group, so the text of the
 * key itself carries game meaning. Every value stays a string until Buddies parses the numbers and
 * colours.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// Each buddy's name, portraits and colours, and the levels of its second and third forms.
	public sealed class LordariaAtributos
	{
		/// <summary>
		/// Rows is public and names is not, so both must be kept in step: names[i] must be the key
		/// of Rows[i].
		/// </summary>
		public List<LordariaAtributosRow> Rows = new List<LordariaAtributosRow>();
		private List<string> names = new List<string>();

		public static LordariaAtributos Instance { get { return instance; } }
		static readonly LordariaAtributos instance = new LordariaAtributos();

		public string[] rowNames { get { return names.ToArray(); } }

		/// <summary>
		/// A case-sensitive linear search that returns the first match or null; Buddies.StartBuddie
		/// reads the result without a null check, so every buddieID it is given must be a key here.
		/// </summary>
		public LordariaAtributosRow GetRow(string rowString)
		{
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		/// <summary>
		/// Rows are added five per group, for groups 1 to 5, in key order, for 25 rows in all;
		/// there is no enum of row ids, so a row's position has no meaning outside this list.
		/// </summary>
		private LordariaAtributos()
		{
			// The arguments run: key, name, three form sprites, three masks, material, then
			// MaskRange 0.5, Clamp 0.8 and GrayIntensity 0.6, then main colour, second colour, and
			// the first and second evolution levels. Resources loads each sprite, mask and the
			// material from Characters/, for example Characters/char_1_1_form1.
			names.Add("char_1_1"); Rows.Add(new LordariaAtributosRow("char_1_1", "Buddleg", "char_1_1_form1", "char_1_1_form2", "char_1_1_form3", "char_1_1_mask1", "char_1_1_mask2", "char_1_1_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "3FA9F5FF", "FFFFFFFF", "4", "7"));
			names.Add("char_1_2"); Rows.Add(new LordariaAtributosRow("char_1_2", "Ecco", "char_1_2_form1", "char_1_2_form2", "char_1_2_form3", "char_1_2_mask1", "char_1_2_mask2", "char_1_2_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "3FA9F5FF", "FFFFFFFF", "4", "7"));
			names.Add("char_1_3"); Rows.Add(new LordariaAtributosRow("char_1_3", "Nino", "char_1_3_form1", "char_1_3_form2", "char_1_3_form3", "char_1_3_mask1", "char_1_3_mask2", "char_1_3_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "3FA9F5FF", "FFFFFFFF", "4", "7"));
			names.Add("char_1_4"); Rows.Add(new LordariaAtributosRow("char_1_4", "Brisa", "char_1_4_form1", "char_1_4_form2", "char_1_4_form3", "char_1_4_mask1", "char_1_4_mask2", "char_1_4_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "3FA9F5FF", "FFFFFFFF", "4", "7"));
			names.Add("char_1_5"); Rows.Add(new LordariaAtributosRow("char_1_5", "Luma", "char_1_5_form1", "char_1_5_form2", "char_1_5_form3", "char_1_5_mask1", "char_1_5_mask2", "char_1_5_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "3FA9F5FF", "FFFFFFFF", "4", "7"));
			// Every row gives evolution levels 4 and 7, so Buddies.Form shows the first form below
			// level 4, the second from 4 to 6 and the third from 7 up; at level 5, the test 5 >= 7
			// fails and 5 >= 4 holds, which gives form2.
			names.Add("char_2_1"); Rows.Add(new LordariaAtributosRow("char_2_1", "Pinça", "char_2_1_form1", "char_2_1_form2", "char_2_1_form3", "char_2_1_mask1", "char_2_1_mask2", "char_2_1_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "F2654AFF", "FFFFFFFF", "4", "7"));
			names.Add("char_2_2"); Rows.Add(new LordariaAtributosRow("char_2_2", "Casco", "char_2_2_form1", "char_2_2_form2", "char_2_2_form3", "char_2_2_mask1", "char_2_2_mask2", "char_2_2_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "F2654AFF", "FFFFFFFF", "4", "7"));
			names.Add("char_2_3"); Rows.Add(new LordariaAtributosRow("char_2_3", "Tito", "char_2_3_form1", "char_2_3_form2", "char_2_3_form3", "char_2_3_mask1", "char_2_3_mask2", "char_2_3_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "F2654AFF", "FFFFFFFF", "4", "7"));
			names.Add("char_2_4"); Rows.Add(new LordariaAtributosRow("char_2_4", "Rubi", "char_2_4_form1", "char_2_4_form2", "char_2_4_form3", "char_2_4_mask1", "char_2_4_mask2", "char_2_4_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "F2654AFF", "FFFFFFFF", "4", "7"));
			names.Add("char_2_5"); Rows.Add(new LordariaAtributosRow("char_2_5", "Garra", "char_2_5_form1", "char_2_5_form2", "char_2_5_form3", "char_2_5_mask1", "char_2_5_mask2", "char_2_5_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "F2654AFF", "FFFFFFFF", "4", "7"));
			// Every row's second colour is FFFFFFFF, the value Buddies compares against to set
			// hasmorecolors, so hasmorecolors is false for each buddy listed here.
			names.Add("char_3_1"); Rows.Add(new LordariaAtributosRow("char_3_1", "Polvin", "char_3_1_form1", "char_3_1_form2", "char_3_1_form3", "char_3_1_mask1", "char_3_1_mask2", "char_3_1_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "9B59B6FF", "FFFFFFFF", "4", "7"));
			names.Add("char_3_2"); Rows.Add(new LordariaAtributosRow("char_3_2", "Jovi", "char_3_2_form1", "char_3_2_form2", "char_3_2_form3", "char_3_2_mask1", "char_3_2_mask2", "char_3_2_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "9B59B6FF", "FFFFFFFF", "4", "7"));
			names.Add("char_3_3"); Rows.Add(new LordariaAtributosRow("char_3_3", "Tinta", "char_3_3_form1", "char_3_3_form2", "char_3_3_form3", "char_3_3_mask1", "char_3_3_mask2", "char_3_3_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "9B59B6FF", "FFFFFFFF", "4", "7"));
			names.Add("char_3_4"); Rows.Add(new LordariaAtributosRow("char_3_4", "Oito", "char_3_4_form1", "char_3_4_form2", "char_3_4_form3", "char_3_4_mask1", "char_3_4_mask2", "char_3_4_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "9B59B6FF", "FFFFFFFF", "4", "7"));
			names.Add("char_3_5"); Rows.Add(new LordariaAtributosRow("char_3_5", "Nuvem", "char_3_5_form1", "char_3_5_form2", "char_3_5_form3", "char_3_5_mask1", "char_3_5_mask2", "char_3_5_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "9B59B6FF", "FFFFFFFF", "4", "7"));
			// HexToColor reads the colour strings as four two-digit hex pairs in red, green, blue,
			// alpha order, so each string needs eight hex digits; all rows of one group share one
			// main colour.
			names.Add("char_4_1"); Rows.Add(new LordariaAtributosRow("char_4_1", "Dente", "char_4_1_form1", "char_4_1_form2", "char_4_1_form3", "char_4_1_mask1", "char_4_1_mask2", "char_4_1_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "7F8C8DFF", "FFFFFFFF", "4", "7"));
			names.Add("char_4_2"); Rows.Add(new LordariaAtributosRow("char_4_2", "Fino", "char_4_2_form1", "char_4_2_form2", "char_4_2_form3", "char_4_2_mask1", "char_4_2_mask2", "char_4_2_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "7F8C8DFF", "FFFFFFFF", "4", "7"));
			names.Add("char_4_3"); Rows.Add(new LordariaAtributosRow("char_4_3", "Raio", "char_4_3_form1", "char_4_3_form2", "char_4_3_form3", "char_4_3_mask1", "char_4_3_mask2", "char_4_3_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "7F8C8DFF", "FFFFFFFF", "4", "7"));
			names.Add("char_4_4"); Rows.Add(new LordariaAtributosRow("char_4_4", "Sombra", "char_4_4_form1", "char_4_4_form2", "char_4_4_form3", "char_4_4_mask1", "char_4_4_mask2", "char_4_4_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "7F8C8DFF", "FFFFFFFF", "4", "7"));
			names.Add("char_4_5"); Rows.Add(new LordariaAtributosRow("char_4_5", "Bravo", "char_4_5_form1", "char_4_5_form2", "char_4_5_form3", "char_4_5_mask1", "char_4_5_mask2", "char_4_5_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "7F8C8DFF", "FFFFFFFF", "4", "7"));
			// For char_5_3, Split('_') gives char, 5 and 3, so powerupID becomes 5; names may
			// contain non-ASCII letters and are copied into buddyname as they are.
			names.Add("char_5_1"); Rows.Add(new LordariaAtributosRow("char_5_1", "Geleia", "char_5_1_form1", "char_5_1_form2", "char_5_1_form3", "char_5_1_mask1", "char_5_1_mask2", "char_5_1_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "F5A3D0FF", "FFFFFFFF", "4", "7"));
			names.Add("char_5_2"); Rows.Add(new LordariaAtributosRow("char_5_2", "Luz", "char_5_2_form1", "char_5_2_form2", "char_5_2_form3", "char_5_2_mask1", "char_5_2_mask2", "char_5_2_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "F5A3D0FF", "FFFFFFFF", "4", "7"));
			names.Add("char_5_3"); Rows.Add(new LordariaAtributosRow("char_5_3", "Véu", "char_5_3_form1", "char_5_3_form2", "char_5_3_form3", "char_5_3_mask1", "char_5_3_mask2", "char_5_3_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "F5A3D0FF", "FFFFFFFF", "4", "7"));
			names.Add("char_5_4"); Rows.Add(new LordariaAtributosRow("char_5_4", "Bolha", "char_5_4_form1", "char_5_4_form2", "char_5_4_form3", "char_5_4_mask1", "char_5_4_mask2", "char_5_4_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "F5A3D0FF", "FFFFFFFF", "4", "7"));
			names.Add("char_5_5"); Rows.Add(new LordariaAtributosRow("char_5_5", "Estrela", "char_5_5_form1", "char_5_5_form2", "char_5_5_form3", "char_5_5_mask1", "char_5_5_mask2", "char_5_5_mask3", "buddy_gradient", "0.5", "0.8", "0.6", "F5A3D0FF", "FFFFFFFF", "4", "7"));
		}
	}
}
