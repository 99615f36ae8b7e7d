/*
 * Persists the player's profile and shop progress, and separately the recipe flags, through Unity
 * PlayerPrefs. KidECook_savefile.Save writes avatar, name, item counts, merchant flags, unlock and
 * list indexes, and eight 60-slot arrays from KidECook_globales2. It then resets the session's
 * liste, move and assez state and empties the basket. Load reads the same keys back only if a
 * profile was saved before. KidECook_savefile_kook does the same for the 16x2 flags_recettes table
 * in KidECook_tools. Keys in each Save and Load pair must match exactly, since values are found by
 * name.
 */
using UnityEngine;

using MyProject.Common2;


public class KidECook_savefile : MonoBehaviour
{
	
	public static void Save () 
	{
	
		PlayerPrefs.SetInt("id_player" , KidECook_globales2.avatar);	
		
		PlayerPrefs.SetString("name_player" , KidECook_globales2.name_player);	
		
		PlayerPrefs.SetInt("nb_Items_tab1" , KidECook_globales2.nb_Items_tab1);	
		PlayerPrefs.SetInt("nb_Items_tab2" , KidECook_globales2.nb_Items_tab2);	
		PlayerPrefs.SetInt("nb_Items_tab3" , KidECook_globales2.nb_Items_tab3);	
		PlayerPrefs.SetInt("nb_Items_tab4" , KidECook_globales2.nb_Items_tab4);	

		// Only slots 1 to 3 of valide_marchands are stored; slot 0 is neither saved nor loaded.
		PlayerPrefs.SetInt("valide_marchands1" , KidECook_globales2.valide_marchands[1]);	
		PlayerPrefs.SetInt("valide_marchands2" , KidECook_globales2.valide_marchands[2]);	
		PlayerPrefs.SetInt("valide_marchands3" , KidECook_globales2.valide_marchands[3]);	
		
		
		PlayerPrefs.SetInt("index_unloker" , KidECook_globales2.index_unloker);	

		
		PlayerPrefs.SetInt("index_liste" , KidECook_globales2.index_liste);		// sauve la position de lichier epingler
		PlayerPrefs.SetInt("index_liste_hard" , KidECook_globales2.index_liste_hard);	


		// Each slot's key is the prefix followed by the index, so items_valide_tab1 slot 7 becomes
		// "items_valide_tab17". Each array must hold at least 60 entries.
		for (long i = 0; i < 60; i++)
		{
			PlayerPrefs.SetInt( "items_valide_tab1" + i, KidECook_globales2.items_valide_tab1[i]);
		}
		for (long i = 0; i < 60; i++)
		{
			PlayerPrefs.SetInt( "items_valide_tab2" + i, KidECook_globales2.items_valide_tab2[i]);
		}
		for (long i = 0; i < 60; i++)
		{
			PlayerPrefs.SetInt( "items_valide_tab3" + i, KidECook_globales2.items_valide_tab3[i]);
		}
		for (long i = 0; i < 60; i++)
		{
			PlayerPrefs.SetInt( "items_valide_tab4" + i, KidECook_globales2.items_valide_tab4[i]);
		}


		for (long i = 0; i < 60; i++)
		{
			PlayerPrefs.SetInt( "buffer_items_tab1" + i, KidECook_globales2.buffer_items_tab1[i]);
		}
		for (long i = 0; i < 60; i++)
		{
			PlayerPrefs.SetInt( "buffer_items_tab2" + i, KidECook_globales2.buffer_items_tab2[i]);
		}
		for (long i = 0; i < 60; i++)
		{
			PlayerPrefs.SetInt( "buffer_items_tab3" + i, KidECook_globales2.buffer_items_tab3[i]);
		}
		for (long i = 0; i < 60; i++)
		{
			PlayerPrefs.SetInt( "buffer_items_tab4" + i, KidECook_globales2.buffer_items_tab4[i]);
		}


		

		// These resets run after the writes, so the saved data is unaffected, but every call to
		// Save also clears the current list and basket state.
		KidECook_globales2.liste = 0;
		KidECook_globales2.move = 0;
		KidECook_globales2.assez = 0;
		KidECook_tools2.Clear_panier();
	}



	
	public static void Load () 
	{
		// id_player stands for the whole profile. Once it exists, every other key is read without
		// its own check, and PlayerPrefs.GetInt returns 0 for any key that is absent.
		if(PlayerPrefs.HasKey("id_player"))
		{
			KidECook_globales2.avatar = PlayerPrefs.GetInt( "id_player" );	

			
			
			KidECook_globales2.name_player = PlayerPrefs.GetString("name_player" );	

			
			KidECook_globales2.nb_Items_tab1 = PlayerPrefs.GetInt( "nb_Items_tab1" );	
			KidECook_globales2.nb_Items_tab2 = PlayerPrefs.GetInt( "nb_Items_tab2" );	
			KidECook_globales2.nb_Items_tab3 = PlayerPrefs.GetInt( "nb_Items_tab3" );	
			KidECook_globales2.nb_Items_tab4 = PlayerPrefs.GetInt( "nb_Items_tab4" );	

			KidECook_globales2.valide_marchands[1] = PlayerPrefs.GetInt("valide_marchands1" );
			KidECook_globales2.valide_marchands[2] = PlayerPrefs.GetInt("valide_marchands2" );
			KidECook_globales2.valide_marchands[3] = PlayerPrefs.GetInt("valide_marchands3" );


			KidECook_globales2.index_unloker = PlayerPrefs.GetInt( "index_unloker" );


			KidECook_globales2.index_liste = PlayerPrefs.GetInt( "index_liste" );	
			KidECook_globales2.index_liste_hard = PlayerPrefs.GetInt( "index_liste_hard" );	
			
			for (long i = 0; i < 60; i++)
			{
				KidECook_globales2.items_valide_tab1[i] = PlayerPrefs.GetInt( "items_valide_tab1" + i);
			}
			for (long i = 0; i < 60; i++)
			{
				KidECook_globales2.items_valide_tab2[i] = PlayerPrefs.GetInt( "items_valide_tab2" + i);
			}
			for (long i = 0; i < 60; i++)
			{
				KidECook_globales2.items_valide_tab3[i] = PlayerPrefs.GetInt( "items_valide_tab3" + i);
			}
			for (long i = 0; i < 60; i++)
			{
				KidECook_globales2.items_valide_tab4[i] = PlayerPrefs.GetInt( "items_valide_tab4" + i);
			}
			
			for (long i = 0; i < 60; i++)
			{
				KidECook_globales2.buffer_items_tab1[i] = PlayerPrefs.GetInt( "buffer_items_tab1" + i);
			}
			for (long i = 0; i < 60; i++)
			{
				KidECook_globales2.buffer_items_tab2[i] = PlayerPrefs.GetInt( "buffer_items_tab2" + i);
			}
			for (long i = 0; i < 60; i++)
			{
				KidECook_globales2.buffer_items_tab3[i] = PlayerPrefs.GetInt( "buffer_items_tab3" + i);
			}
			for (long i = 0; i < 60; i++)
			{
				KidECook_globales2.buffer_items_tab4[i] = PlayerPrefs.GetInt( "buffer_items_tab4" + i);
			}
		
		}
		else
		{
			// With no save, only avatar and name get defaults; the counts and arrays keep whatever
			// values they already hold.
			KidECook_globales2.avatar = 2;
			KidECook_globales2.name_player = "Emma";
		
		}
	}		
}

public class KidECook_savefile_kook : MonoBehaviour 
{	
	public static void Save () 
	{

		long i = 0;
		for (i = 0; i < 16; i++)
		{
			// The two columns use different key prefixes, so row 3 becomes "flags_recettes_03" and
			// "flags_recettes_13".
			PlayerPrefs.SetInt("flags_recettes_0" + i, KidECook_tools.flags_recettes[i,0]);	// gere les flags ok
			PlayerPrefs.SetInt("flags_recettes_1" + i, KidECook_tools.flags_recettes[i,1]);	// gere les flags ok
		}
		

		
	}



	public static void Load () 
	{ 
		// The presence of row 0's column-0 key is taken to mean the whole table was saved;
		// otherwise flags_recettes is left as it is.
		if(PlayerPrefs.HasKey("flags_recettes_0" + 0))
		{
			for (long i = 0; i < 16; i++)
			{
				KidECook_tools.flags_recettes[i,0] = PlayerPrefs.GetInt( "flags_recettes_0" + i);
				KidECook_tools.flags_recettes[i,1] = PlayerPrefs.GetInt( "flags_recettes_1" + i);	
			}
		}
	}	
}
