/*
 * Shared numeric constants and two plain data structs. Constants holds language indices, two
 * separate colour index sets, and a long list of command codes that mostly runs as consecutive
 * longs from 0 to 153, with a few codes placed apart. It also holds motion tuning floats, four
 * drawer indices and a spacing value. structures bundles one scene object's id, its GameObject,
 * its start and target positions, a command number, speed and smoothing, counters and scale
 * vectors. str_textlinks pairs a long id with three strings. Both structs are value types, so
 * reading an array element gives a copy, and changes must be stored back into the array.
 */
namespace MyProject.Common
{
	public static class Constants
	{
		/// <summary>
		/// A five-decimal approximation that differs from Math.PI from the sixth decimal on.
		/// </summary>
		public const double PI=3.14159;
		
		public const int NB_FILES=50;
		/// <summary>
		/// Common2 also defines NB_STRS, with the value 100, so the result depends on which
		/// namespace's class is referenced.
		/// </summary>
		public const int NB_STRS=256;
		
		/// <summary>
		/// Indices 0 to 7 with ENGLISH first; eSELDENIX_LANGUAGE puts FR at 0 and EN at 1, so an
		/// index from one scheme needs mapping before use in the other.
		/// </summary>
		public const int ENGLISH=0;
		public const int FRANCAIS=1;
		public const int DEUTSCH=2;
		public const int NEDERLANDS=3;
		public const int ESPAGNOL=4;
		public const int PORTUGAIS=5;
		public const int ITALIEN=6;
		public const int AMERICAIN=7;
	
		
		//commands liste
		
		public const int USTENSILE=1;
		/// <summary>
		/// USTENSILE and INGREDIENT start at 1, so 0 matches neither kind.
		/// </summary>
		public const int INGREDIENT=2;
		
		
		/// <summary>
		/// This colour set (BLEU 0 to NOIR 6) is independent of the WHITEM set further down, where
		/// BLEUM is 8, and of Common2, where BLEU is 1.
		/// </summary>
		public const int BLEU=0;
		public const int ROUGE=1;
		public const int ORANGE=2;
		public const int BLANC=3;
		public const int JAUNE=4;
		public const int VERT=5;
		public const int NOIR=6;
		
		
		
		/// <summary>
		/// Command codes are longs; SETNRELEMENTS1 through SETNRELEMENTS6 take 0 through 5, one
		/// less than their suffix.
		/// </summary>
		public const long SETNRELEMENTS1=0;
		public const long SETNRELEMENTS2=1;
		public const long SETNRELEMENTS3=2;
		public const long SETNRELEMENTS4=3;
		public const long SETNRELEMENTS5=4;
        public const long SETNRELEMENTS6=5;
		public const long CUTANANAS=6; 
		public const long CUTBANANE=7; 
		public const long CUTBEURRE=8; 
		public const long GETWATER=9; 
		public const long GETJUICE=10; 
		public const long GETMILK=11; 
		public const long TAKEEGG=12; 
		public const long CUTORANGE=13; 
		public const long CUTPOMME=14; 
		public const long CUTFRAISE=15; 
        public const long CUTKIWI=16;
		public const long GETCHOCOLAT=17; 
		public const long GETFLOUR=18; 
		public const long GETOIL=19; 
		public const long GETRICE=20; 
		public const long GETSALT=21; 
		public const long GETSEMOULE=22; 
		public const long GETSUGAR=23; 
		public const long GETVANILLIA=24; 
		public const long GETCASEROLE=25; 
        public const long GETPOELE=26;
		public const long GETMOULETARTE=27; 
		public const long GETMOULE=28; 
		public const long GETROULEAU=29;
		
		/// <summary>
		/// Every command code in this run must stay distinct, because a command is identified only
		/// by its number and two names sharing a value cannot be told apart.
		/// </summary>
		public const long SWITCHPLATEON=30; 
		public const long SWITCHPLATEOFF=31;
		
		public const long PLATEPUTKEPTSUGAR=32; 
		public const long PLATEPUTKEPTWATER=33; 
		public const long PLATEPUTKEPTFLOUR=34; 
		public const long PLATEPUTKEPTMILK=35; 
		public const long PLATEPUTKEPTYELLOW=36; 
		public const long PLATEPUTKEPTWHITE=37;
		
		public const long PDTPUTKEPTCREME=38;
		public const long PDTPUTKEPTISLAND=39;
		public const long PDTPUTKEPTCARAMEL=40;
		public const long PDTPUTKEPTFLOUR=41;
		public const long PDTPUTKEPTCHOCOLAT=42;
		public const long PDTPUTKEPTWHITE=43;
		public const long PDTPUTKEPTSUGAR=44;
		public const long PDTPUTKEPTYELLOWEGG=45;
		public const long PDTPUTKEPTWATER=46;
		public const long PDTPUTKEPTBUTTER=47;
		
		public const long PDTGETPATE=48;
		public const long OVENPUTTARTE=49;
		public const long OVENPUTFLAN=50;
		public const long PDTGETTARTE=51;
		public const long PDTGETTARTECREME=52;
		public const long PDTPUTKEPTMILK=53;
		public const long PDTPUTKEPTCHOCOPATE=54;
		public const long PDTPUTKEPTPOMMES=55; 
		
		public const long SWITCHOVENON=56;
		public const long PLATEPUTKEPTRICE=57;
		public const long PLATEPUTKEPTORANGES=58;
		public const long PLATEPUTKEPTSEMOULE=59;
		public const long PDTPUTKEPTJUICE=60;
		
		/// <summary>
		/// The run continues without gaps; each new group takes the next number after the previous
		/// block.
		/// </summary>
		public const long PLATEPUTKEPTPATECREPE=61;

		public const long SETGESTUREEGGSELECT=62;
		public const long SETGESTUREEGG=63;
		public const long SETADDINRECEIPT=64;
		public const long SETGESTUREPOORPOWDER=65;

		public const long SETGESTUREEGGSELECTY=66;
		public const long SETGESTUREEGGSPLITY=67;
		public const long SETGESTUREEGGSELECTW=68;
		public const long SETGESTUREEGGSPLITW=69;
		
		/// <summary>
		/// SETGESTURE1 is 70 and SETGESTURE0 is 71, so the suffix does not follow the numeric
		/// order.
		/// </summary>
		public const long SETGESTURE1=70; 
		public const long SETGESTURE0=71; 
        public const long USEANDSKIPNEXT=72;
        public const long TRANSFORMPATE=73; 
		
        public const long WAITBAKING=74; 
		public const long WAITBAKINGTARTE=75; 
		
		public const long PLACEFRUITS=76; 
		public const long WAITCOOLDOWN=77; 
		
		public const long STARTWAITCOOLDOWN=78; 
		public const long FORCECOLORWHITETOBROWN=79; 
		public const long FORCECOLORWHITETOYELLOW=80; 
		public const long FORCECOLORWHITETOYELLOWLITE=81; 
		public const long FORCECOLORLITETOYELLOWLITE=82; 
		public const long FORCECOLORBROWN=83; 
		public const long FORCECOLORBROWNTOLIGHTBROWN=84; 
		public const long FORCECOLORYELLOWLITETOYELLOWLITE=85; 
		public const long FORCECOLORORANGE=86; 
		
		public const long SHOWPLATE=87; 
		public const long SHOWBOWL=88; 
		public const long SHOWBOWLX=89; 
		public const long SHOWGLASSBOWL=90; 
		public const long SHOWGLASSMETER=91; 
		
        public const long APPLYSPATULE=92; 
		public const long APPLYMIXER=93; 
		public const long PLATEAPPLYSPATULE=94; 
		
		public const long APPLYROULEAU=95; 
		public const long KEEPWHITEEGG=96; 
		
		public const long KEEPCARAMEL=97; 
		public const long KEEPCARPATIO=98; 
		public const long KEEPCREME=99; 
		public const long KEEPYELLOWEGG=100;
		public const long KEEPSUGAR=101; 
		public const long KEEPMILK=102; 
		public const long KEEPWATER=103; 
		public const long KEEPISLAND=104; 
		public const long KEEPFULLISLAND=105; 
		public const long KEEPFRUITSALAD=106; 
		public const long KEEPFLOUR=107; 
		public const long KEEPCHOCOLAT=108; 
		public const long KEEPMOUSSECHOCOLAT=109;
		public const long KEEPFLANMOULE=110;
		public const long KEEPBUTTER=111; 	
		public const long KEEPPATE=112; 
		public const long KEEPTARTEPATE=113; 
		public const long KEEPTARTE=114;
		public const long KEEPFLAN=115;
		public const long KEEPTARTECREME=116; 
		public const long KEEPTARTEFRAISE=117; 
		public const long KEEPPATEACREPE=118; 
		public const long KEEPCREPE=119; 
		public const long KEEPRICE=120; 
		public const long KEEPORANGES=121; 
		public const long KEEPMARMELADE=122; 
		public const long KEEPSEMOULE=123; 
		public const long KEEPRICEMILK=124; 
		public const long KEEPSEMOULECAKE=125; 
		public const long KEEPJUICE=126; 
		public const long KEEPCREPES=127; 
		public const long KEEPPATECHOCO=128;
		public const long KEEPCHOCOMOULE=129; 
		public const long KEEPPOMMES=130; 
		
        /// <summary>
        /// From 131 onward, codes are appended in no name order: KEEPCREMEA, KEEPCARAMELS and the
        /// others sit after WAIT rather than in the KEEP block at 96 to 130.
        /// </summary>
        public const long WAIT=131; 
		public const long ENDLESSWAIT=132; 
		public const long GETSPATULEPLAQUES=133; 
		public const long KEEPCREMEA=134; 
		
		
		public const long WAITRV=135; 
		public const long KEEPCARAMELS=136; 
		public const long KEEPYELLOWEGGS=137; 

		public const long SHOWPLATE2=138; 
		public const long KEEPTARTEFR=139; 

		public const long WAITCUISSON=140; 

		public const long WAITSCROLL=141; 

		public const long KEEPFLAN2=142; 

		public const long FORCECOLORWHITETOWHITE=143; 

		public const long FORCECOLORYELLOWLITETOBROWN=144; 

		public const long FORCECONTENUSALADIER=145; 

		public const long FORCECOLORBROWNTOBROWN=146; 

		public const long PUTILE1=147; 
		public const long PUTILE2=148; 
		public const long PUTILE3=149; 

		public const long PUTBOULE=150; 

		public const long SHOWPLATE3=151; 

		public const long JAUNES=152; 

		/// <summary>
		/// NEEDEDQUANTITY at 153 is the last value of the consecutive run, so the next code
		/// appended to it would be 154.
		/// </summary>
		public const long NEEDEDQUANTITY=153;




		/// <summary>
		/// CLEARELEMENTS and POSTARTE sit at 1400 and 1401, far above the run, so the run can grow
		/// up to 1399 without colliding with them.
		/// </summary>
		public const long CLEARELEMENTS=1400; 
		
		public const long POSTARTE=1401; 
		
		/// <summary>
		/// MOVE is 120, the same value as KEEPRICE, so a comparison against either name matches
		/// both.
		/// </summary>
		public const long MOVE=120;


		/// <summary>
		/// Motion tuning values stored as floats, so they feed Unity vector arithmetic without
		/// casts; VITESSE_COUTEAU at 0.02f is much smaller than the whole-number values.
		/// </summary>
		public const float VITESSE=32;
		public const float ROTATION=8;

		public const float VITESSE_SALADIER=6;

        public const float VITESSE_COUTEAU=0.02f;

        public const float COMPTEUR_COUTEAU=12;

		/// <summary>
		/// Drawer indices start at 1, so 0 matches no drawer.
		/// </summary>
		public const int TIRETTE_FRIGO=1;   
		public const int TIRETTE_PLACARD=2;   
		public const int TIRETTE_FOUR=3;   
		public const int TIRETTE_PLAQUES=4;   


		
		/// <summary>
		/// A second colour scheme with nine entries from 0 to 8, whose numbering differs from BLEU
		/// to NOIR above.
		/// </summary>
		public const int WHITEM     = 0;
		public const int BLACKM     = 1;
		public const int REDM       = 2;
		public const int ORANGEM    = 3;
		public const int BROWM      = 4;
		public const int YELLOWM    = 5;
		public const int YELLOWMLITE  = 6;
		public const int BROWMLITE  = 7;
		public const int BLEUM      = 8;
		
		public const float SEPARATION = 0.01f;
	}


	/// <summary>
	/// Mutable per-object state; the GameObject field is a reference, so copies of the struct point
	/// to the same scene object.
	/// </summary>
	public struct structures
	{
		public int id;

		public int del;
		
		public int test;
		public int bascule;
		
		public string Name; 
		public string nparticule;
		public float y_depart;
		
		public UnityEngine.GameObject obj;
		public UnityEngine.Vector3 org;
		public UnityEngine.Vector3 target;
		
		/// <summary>
		/// commande is an int while the command codes are long constants, so storing one needs an
		/// explicit cast; C# converts a constant long implicitly only to ulong.
		/// </summary>
		public int commande;
		public float vitesse;
		public float smooth;
		public float offsetx;
		public float cpt1;
		public float cpt2;
		public float cpt3;
		public float cpt4;
		
		/// <summary>
		/// Three scale vectors kept together: a base scale, a target scale and the scale currently
		/// applied.
		/// </summary>
		public UnityEngine.Vector3 scale;
		public UnityEngine.Vector3 scale_target;
		public UnityEngine.Vector3 current_scale;
		public UnityEngine.Vector3 rotate;
		public int fl_scale;
		
		public int str;

		public int flag_pick;
		public int sens;
		public int index;
		
		public int avant;
		public int apres;

	};
	
    /// <summary>
    /// id is a long, the same type as the command codes in Constants.
    /// </summary>
    public struct str_textlinks
	{
		public long id;
		public string text1;
		public string text2;
		public string text3;
	};

}
