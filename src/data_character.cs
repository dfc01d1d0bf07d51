/*
 * Static state shared across scene loads: the next scene name, the current board and round, the
 * single/arcade flag and the boards picked for a single game. It also writes and logs the
 * PlayerPrefs progress keys, each built as a prefix plus the board number plus an index, and
 * builds the table of localized menu strings. Menus call its initializers on first launch and on
 * reset, and fill the language table in Awake before indexing it by the saved "id_language".
 */
using System.Collections.Generic;
using UnityEngine;

public class data_character {
    /// <summary>
    /// Menus store a target scene name here right before loading the scene named "loading".
    /// </summary>
    public static string roundLoad = "menuMain";
    /// <summary>
    /// Loop bounds for the PlayerPrefs grids: 9 boards with 30 icons each and 9 rounds each.
    /// </summary>
    public static int board_howMany = 9;
    public static int icons_howMany = 30;
    public static int round_howMany = 9;

    /// <summary>
    /// One selection flag per board for single games, indexed by board id 0 to 7; board buttons
    /// write it and the single menu reads it.
    /// </summary>
    public static bool[] acceptBoard = new bool[8];
    public static bool singleArcade_SWITCH;

    public static bool isMusicScene;
    public static int id_board_actually; 
    public static int id_round_actually;

    public static void ChangeBoard(int id_board_actually)
    {
        data_character.id_board_actually = id_board_actually;
    }

    public static void ChangeRound(int id_round_actually)
    {
        data_character.id_round_actually = id_round_actually;
    }

    /// <summary>
    /// Writes 9 × 30 keys with no separator, e.g. board 2 icon 15 gives "Icon215"; the first three
    /// icons of every board start unlocked (1), all others locked (0).
    /// </summary>
    public static void  PlayerPrefs_InitializeIcons(){
                       
        for(int i = 0;i<board_howMany;i++)
        for(int x = 0;x<icons_howMany;x++)
        { 
            if(x<3)
            {
                PlayerPrefs.SetInt("Icon" + i.ToString() + x.ToString(),1);
            }else
            {
                 PlayerPrefs.SetInt("Icon" + i.ToString() + x.ToString(),0);
            }
        }
    }

    public static void PlayerPrefs_ChangeIcons(int id_board,int id_icon)
    {
        PlayerPrefs.SetInt("Icon" + id_board.ToString() + id_icon.ToString(),1);
    }

    /// <summary>
    /// Unlocks only round 0 of each board; the main menu treats "Round00" == 1 as proof that
    /// progress was already initialized.
    /// </summary>
    public static void PlayerPrefs_InitializeRound(){
        for(int i = 0;i<board_howMany;i++)
        for(int x = 0;x<round_howMany;x++)
        {    
            if(x == 0)
            {
                PlayerPrefs.SetInt("Round" + i.ToString() + x.ToString(),1);
            }else
            {
                PlayerPrefs.SetInt("Round" + i.ToString() + x.ToString(),0);
            }
        }
    }

     /// <summary>
     /// Sets one round key to unlocked, e.g. board 4 round 7 writes "Round47" = 1.
     /// </summary>
     public static void PlayerPrefs_ChangeRound(int id_board,int id_round)
    {
        PlayerPrefs.SetInt("Round" + id_board.ToString() + id_round.ToString(),1);
    }

    /// <summary>
    /// Clears all stars; menus count a board as complete only when all 9 of its rounds hold exactly
    /// 3.
    /// </summary>
    public static void PlayerPrefs_InitializeStar(){
        for(int i = 0;i<board_howMany;i++)
        for(int x = 0;x<round_howMany;x++)
        {
            PlayerPrefs.SetInt("Star" + i.ToString() + x.ToString(),0);
        }
    }

    public static void PlayerPrefs_ChangeStar(int id_board,int id_round, int howManyStar)
    {
        // Stores the given count as-is, overwriting any earlier value for that round.
        PlayerPrefs.SetInt("Star" + id_board.ToString() + id_round.ToString(),howManyStar);
    }



    /// <summary>
    /// Logs every icon key's value in the same board-then-icon order used to write them.
    /// </summary>
    public static void PlayerPrefs_InitializeIcons_PRINT(){
                       
        for(int i = 0;i<board_howMany;i++)
        for(int x = 0;x<icons_howMany;x++)
        {
            Debug.Log(PlayerPrefs.GetInt("Icon" + i.ToString() + x.ToString()));
        }
    }

    public static void PlayerPrefs_InitializeRounds_PRINT(){
        for(int i = 0;i<board_howMany;i++)
        for(int x = 0;x<round_howMany;x++)
        {    
            Debug.Log(PlayerPrefs.GetInt("Round" + i.ToString() + x.ToString()));
        }
    }

    public static void PlayerPrefs_InitializeStar_PRINT(){
        for(int i = 0;i<board_howMany;i++)
        for(int x = 0;x<round_howMany;x++)
        {
            Debug.Log(PlayerPrefs.GetInt("Star" + i.ToString() + x.ToString()));
        }
    }

    #region LANGUAGE
    /// <summary>
    /// One language's menu strings; field order matches the constructor's argument order.
    /// </summary>
    public class language{
        [Header("MainMenu-Main")]
        public string arcade;
        public string single;
        public string album;

        [Header("MainMenu-Options")]
        public string reset_communnicat;
        public string reset_info;
       
	[Header ("Name Board")]
	public string board_animalsHomeForest;
	public string board_fruits;
	public string board_animalsWild;
	public string board_toys;
	public string board_household;
	public string board_vegetables;
	public string board_transport;
	public string board_instrumentes;
		
        [Header("Menu-Single")]
        public string pairs;
      

        public language(string arcade, string single , string album, string reset_communicat, string reset_info, string board_animalsHomeForest, string board_fruits, string board_animalsWild,
			string board_toys, string board_household, string board_vegetables, string board_transport, string board_instrumentes, string pairs)
        {
            this.arcade = arcade;
            this.single = single;
            this.album = album;

            this.reset_communnicat = reset_communicat;
            this.reset_info = reset_info;

			this.board_animalsHomeForest = board_animalsHomeForest;
			this.board_fruits = board_fruits;
            this.board_animalsWild = board_animalsWild;
			this.board_toys = board_toys;
			this.board_household = board_household;
			this.board_vegetables = board_vegetables;
			this.board_transport = board_transport;	
			this.board_instrumentes = board_instrumentes;
            this.pairs = pairs;
			
        }

    }
    
    /// <summary>
    /// Indexed by the saved "id_language": entries are added as English, French, German, Polish,
    /// then Spanish, so the default of 0 selects English.
    /// </summary>
    public static List<language> Language = new List<language>();
    
    /// <summary>
    /// Appends five entries on every call without clearing, so repeated calls from each menu's
    /// Awake grow the list, but indexes 0 to 4 always hold the same languages.
    /// </summary>
    public static void fillListForLanguage()
    {
	    Language.Add(new language("Arcade Game", "Single Game", "Album", "Are you sure you want to reset the stars and start a new game? All levels in the game arcade and earned images will be deleted!",
	    "hold for 5 seconds", "ANIMALS \nhome & forest ", "FRUITS", "ANIMALS \nwild", "TOYS", "HOUSEHOLD", "VEGETABLES", "TRANSPORT", "INSTRUMENTS", "Pairs" ));
            Language.Add(new language("Jeu d'arcade", "Simple", "Album", "Êtes-vous sûr de vouloir réinitialiser toutes les étoiles et commencer un nouveau jeu? Tous les niveaux du jeu et des images de l'album seront supprimés!",
            "Pendant 5 secondes", "ANIMAUX \nmaison foret", "FRUITS", "FAUVES", "JOUETS", "MENAGE", "LEGUMES", "TRANSPORT", "INSTRUMENTS", "Paires" ));
	    Language.Add(new language("Arcade Spiel", "Einzahl Spiel", "Album", "Sind Sie sicher, dass Sie alle Sterne zurücksetzen und ein neues Spiel starten? Alle Ebenen im Spiel und gewann die Bilder im Album wird gelöscht!",
	    "5 Sekunden lang gedrückt", "HAUSTIERE \nWALDTIERE", "OBST", "WILDE \ntiere", "SPIELZEUG", "WERKZEUGE \nGERÄTE", "GEMÜSE", "TRANSPORT", "INSTRUMENTE", "Paare" ));
	    Language.Add(new language("Gra Arkadowa", "Pojedyncza Gra", "Album", "Jesteś pewien że chcesz zresetować wszystkie gwiazdki i zacząć grę od nowa? Wszystkie poziomy w grze i zdobyte obrazki w albumie zostaną usunięte!",
	    "Przytrzymaj 5 sekund", "ZWIERZĘTA \ndomowe i leśne", "OWOCE", "ZWIERZĘTA \ndzikie", "ZABAWKI", "NARZĘDZIA \nURZĄDZENIA", "WARZYWA", "TRANSPORT", "INSTRUMENTY", "Pary" ));
	    Language.Add(new language("Juego de arcade", "Individual", "Álbum", "¿Está seguro de que desea restablecer todas las estrellas y empezar un nuevo juego? Se eliminarán todos los niveles del juego y las imágenes del álbum!",
	    "mantenga pulsado durante 5 segundos", "ANIMALES \ncasa bosque", "FRUTAS", "ANIMALES \nsalvajes", "JUGUETES", "CASA", "VERDURAS", "TRANSPORTE", "INSTRUMENTOS", "Pares" ));
    }
    #endregion



}
