/*
 * Fills the arcade end panel and saves progress. configureEndPanel runs after roundController sets
 * how_many_star. It picks three icons for the round, stores the star count if it beats the saved
 * one, passes one icon per star and the next round to data_character, then lights the earned
 * stars. PrintEvent later shows one star's particles and plays its sound if that star was earned.
 * resetParticles hides them all before the panel is reused.
 */
using UnityEngine;
using UnityEngine.UI;


public class roundEndControllerParent : MonoBehaviour
{
    public roundController roundcontroller;
    //#################################################
    internal int how_many_star = 2;
    //#### music scene 
    [Header("Music Scene")]
    public Sprite sound_IMG;
    //#############
    public End_Panel end_panel_Settings = new End_Panel();
    //############################ CLASS ####################################
    public SoundController sound = new SoundController();
    //#######################################################################
    void Awake()
    {
        sound.Initialize();
    }
    internal void configureEndPanel()
    {
        
        // Non-music rounds show board icons 3 + round * 3 through that index + 2. For example,
        // round 2 shows icons 9, 10 and 11. Music rounds show sound_IMG three times.
        Sprite[] findIcons = new Sprite[3];
        for (int i = 0; i < findIcons.Length; i++)
        {
            if (data_character.isMusicScene)
            {
                findIcons[i] = sound_IMG;
            }
            else
            {
                findIcons[i] = roundcontroller.board[data_character.id_board_actually].icon[3 + (data_character.id_round_actually * 3 + i)];
            }
        }
        end_panel_Settings.ChangeIcon(findIcons);
        //save star and icons
        if (how_many_star > 0)
        {
            
            if (data_character.isMusicScene)
            {
                // Music progress is saved under board slot 8 whichever music board was dealt. The
                // star count is written only when it beats the stored value.
                if (PlayerPrefs.GetInt("Star" + 8 + data_character.id_round_actually) < how_many_star)
                {
                    data_character.PlayerPrefs_ChangeStar(8, data_character.id_round_actually, how_many_star);
                }
                if (data_character.id_round_actually < 8)
                {
                    data_character.PlayerPrefs_ChangeRound(8, data_character.id_round_actually + 1);
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("Star" + data_character.id_board_actually + data_character.id_round_actually) < how_many_star)
                {
                    data_character.PlayerPrefs_ChangeStar(data_character.id_board_actually, data_character.id_round_actually, how_many_star);
                }
                // Each earned star passes one of the three shown icon ids to
                // PlayerPrefs_ChangeIcons. For example, 2 stars in round 2 pass 9 and 10.
                for (int i = 0; i < how_many_star; i++)
                {
                    data_character.PlayerPrefs_ChangeIcons(data_character.id_board_actually, 3 + (data_character.id_round_actually * 3 + i));
                }
                //save round
                if (data_character.id_round_actually < 8)
                {
                    data_character.PlayerPrefs_ChangeRound(data_character.id_board_actually, data_character.id_round_actually + 1);
                }
            }
            
        }
        // The first call resets all three elements, hiding stars and turning particles off. The
        // second shows the first how_many_star stars in color 0 and grays the rest with color 1.
        end_panel_Settings.Array_Elements_ONOFF(3, false);
        end_panel_Settings.Array_Elements_ONOFF(how_many_star, true);
        //configure partiCles
        for (int i = 0; i < 3; i++)
        {
            // Particle flags follow the earned stars, so PrintEvent fires only for those stars.
            end_panel_Settings.array_elements_Settings[i].particlesOnOff_bool = false;
        }
        for (int i = 0; i < how_many_star; i++)
        {
            end_panel_Settings.array_elements_Settings[i].particlesOnOff_bool = true;
        }
    }
    /// <summary>
    /// Finds element value and, only if its flag is set, shows its particles and plays sound value.
    /// Out-of-range values do nothing.
    /// </summary>
    public void PrintEvent(int value)
    {
        for(int i = 0; i < end_panel_Settings.array_elements_Settings.Length; i++)
        {
            if(i == value&&end_panel_Settings.array_elements_Settings[i].particlesOnOff_bool)
            {
                end_panel_Settings.array_elements_Settings[i].particles_GOBIECT.SetActive(true);
                sound.Play(i);
                break;
            }
        }
    }
    internal void resetParticles()
    {
        for (int i = 0; i < end_panel_Settings.array_elements_Settings.Length; i++)
        {
            end_panel_Settings.array_elements_Settings[i].particles_GOBIECT.SetActive(false);
        }
    }
}
[System.Serializable]
public class End_Panel
{
    /// <summary>
    /// Index 0 colors earned icons, and index 1 colors the rest.
    /// </summary>
    public Color[] color_white_gray = new Color[2];
    [System.Serializable]
    public class Array_Elements
    {
        public GameObject particles_GOBIECT;
        public GameObject star_GOBIECT;
        public bool particlesOnOff_bool;
        public Image picture;
    }
    public Array_Elements[] array_elements_Settings = new Array_Elements[3];
    public void Array_Elements_ONOFF(int howMany, bool OnOff_SWITCH)
    {
        for(int i = 0; i < array_elements_Settings.Length; i++)
        {
            if (i < howMany)
            {
                array_elements_Settings[i].particles_GOBIECT.SetActive(false);
                array_elements_Settings[i].star_GOBIECT.SetActive(OnOff_SWITCH);
                array_elements_Settings[i].picture.color = color_white_gray[0];
            }
            else
            {
                array_elements_Settings[i].picture.color = color_white_gray[1];
            }
        }
    }
    /// <summary>
    /// The sprite array needs at least as many entries as array_elements_Settings.
    /// </summary>
    public void ChangeIcon(Sprite[] sprite)
    {
        for(int i = 0; i < array_elements_Settings.Length; i++)
        {
            array_elements_Settings[i].picture.sprite = sprite[i];
        }
    }
}
