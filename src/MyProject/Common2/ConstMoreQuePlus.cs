/*
 * A second constant set and two structs in their own namespace, so reusing names such as PI,
 * NB_STRS and structures does not clash with MyProject.Common. Item indices run from 0 to 63 in
 * four blocks of fifteen by prefix, m_, b_, p_ and c_, followed by four vendor entries.
 * structuresbalance pairs a move number with a name. This structures type is separate from the one
 * in MyProject.Common; besides position, command, speed and scale fields, it carries a price and a
 * weight split into two long parts.
 */
namespace MyProject.Common2
{
	public static class Constants2
	{
		public const double PI = 3.14159;

		public const int NB_FILES=50;

		/// <summary>
		/// Differs from the 256 in MyProject.Common.Constants.NB_STRS.
		/// </summary>
		public const int NB_STRS=100;

		/// <summary>
		/// Box width and shift as floats, ready for Unity position arithmetic.
		/// </summary>
		public const float BOXWIDTH=0.44f;

		public const float BOXSHIFT=0.18f;

		public const int ENGLISH=0;
		public const int FRANCAIS=1;
		public const int DEUTSCH=2;
		public const int NEDERLANDS=3;
		public const int ESPAGNOL=4;
		public const int PORTUGAIS=5;
		public const int ITALIEN=6;
		public const int AMERICAIN=7;
	
		/// <summary>
		/// Each prefix block holds fifteen consecutive indices, so an item's index is its block
		/// start plus its offset, e.g. p_crabe = 30 + 3 = 33.
		/// </summary>
		public const int m_pomme=0;
		public const int m_poireau=1;
		public const int m_banane=2;
		public const int m_poire=3;
		public const int m_carotte=4;
		public const int m_oignon=5;
		public const int m_orange=6;
		public const int m_patate=7;
		public const int m_cerise=8;
		public const int m_pasteque=9;
		public const int m_fraise=10;
		public const int m_tomate=11;
		public const int m_haricot_vert=12;
		public const int m_ananas=13;
		public const int m_poivron=14;

		public const int b_viande_hachee=15;
		public const int b_jambon_blanc=16;
		public const int b_jambon_cru=17;
		public const int b_saucisse=18;
		public const int b_escaloppe=19;
		public const int b_lard=20;
		public const int b_saucisson=21;
		public const int b_cote_boeuf=22;
		public const int b_roti_boeuf=23;
		public const int b_poulet=24;
		public const int b_bifteck=25;
		public const int b_salami=26;
		public const int b_cote_agneau=27;
		public const int b_boudin=28;
		public const int b_roti_veau=29;

		public const int p_sole=30;
		public const int p_thon=31;
		public const int p_cabillaud=32;
		public const int p_crabe=33;
		public const int p_daurade=34;
		public const int p_crevette=35;
		public const int p_moule=36;
		public const int p_homard=37;
		public const int p_rouget=38;
		public const int p_st_jacques=39;
		public const int p_saumon=40;
		public const int p_huitre=41;
		public const int p_maquereau=42;
		public const int p_pieuvre=43;
		public const int p_sardine=44;
		
		public const int c_oeuf=45;
		public const int c_beurre=46;
		public const int c_creme=47;
		public const int c_yaourt=48;
		public const int c_mimolette=49;
		public const int c_chevre_cendre=50;
		public const int c_lait=51;
		public const int c_roquefort=52;
		public const int c_morbier=53;	
		public const int c_camembert=54;
		public const int c_rape=55;
		public const int c_buche_chevre=56;
		public const int c_brie=57;
		public const int c_edam=58;	
		public const int c_emmental=59;
		
		/// <summary>
		/// Vendor entries take 60 to 63 right after the last item, c_emmental at 59, in the order
		/// b, p, v, c.
		/// </summary>
		public const int b_vendor=60;
		public const int p_vendor=61;	
		public const int v_vendor=62;
		public const int c_vendor=63;	

		/// <summary>
		/// -1 lies outside the 0 to 63 item range, so it never equals a real item index.
		/// </summary>
		public const int endgamelist=-1;	

		/// <summary>
		/// VERT is 0 here, while in MyProject.Common BLEU is 0, so colour values from the two sets
		/// do not match.
		/// </summary>
		public const int VERT=0;	
		public const int BLEU=1;
		public const int JAUNE=2;
		public const int ROUGE=3;

	}
	
	public struct structuresbalance
	{
		public int move;
		public string name;
	};

	/// <summary>
	/// Same name as MyProject.Common.structures but a distinct type, so values cannot be assigned
	/// between the two.
	/// </summary>
	public struct structures
	{
		public int id;

		public int del;
		
		public string Name;
		public string sub_name;
		
		public UnityEngine.GameObject obj;
		public UnityEngine.Vector3 org;
		public UnityEngine.Vector3 target;

		public int commande;
		public float vitesse;
		public float smooth;
		public float prix;
		public UnityEngine.Vector3 scale;
		public UnityEngine.Vector3 scale_target;
		public UnityEngine.Vector3 current_scale;
		public UnityEngine.Vector3 rotate;
		public int fl_scale;
		public int str;
		
		/// <summary>
		/// Weight is held as two long parts, kilos and grams, rather than one number.
		/// </summary>
		public long poidskilos;
		public long poidsgrammes;
		
		public int avant;
		public int apres;

	};
}
