/*
 * Steps one shared set of four planet models and their text panels through a fixed cycle, one step
 * per click on the skip button. Start wires the click handler and shows only the Mars model with
 * every text hidden. Each click then shows exactly one planet together with its text, in the order
 * Merkur, Venus, Erde, Mars, and then starts over. The four pressed flags are the only state
 * between clicks and record which step the next click shows.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SkipGest_Planeten : MonoBehaviour
{
    public Button SkipPlanetsButton;
    public GameObject PlanetVenus;
    public GameObject PlanetMerkur;
    public GameObject PlanetErde;
    public GameObject PlanetMars;
    public GameObject textPlanetMerkur;
    public GameObject textPlanetVenus;
    public GameObject textPlanetErde;
    public GameObject textPlanetMars;
    /// <summary>
    /// Exactly one flag is true in every state this class reaches; pressed1 starting true makes the
    /// first click show Merkur.
    /// </summary>
    bool pressed1 = true;
    bool pressed2 = false;
    bool pressed3 = false;
    bool pressed4 = false;
 
    
    void Start()
    {
            // Looks up the Button component on the same GameObject as the assigned button, then
            // routes its clicks to TaskOnClick.
            Button btn = SkipPlanetsButton.GetComponent<Button>();
            btn.onClick.AddListener(TaskOnClick);

            PlanetMerkur.SetActive(false);
            PlanetVenus.SetActive(false);
            PlanetErde.SetActive(false);
            // The opening view shows Mars without its text, while the Mars step of the cycle shows
            // its text.
            PlanetMars.SetActive(true);
            
            textPlanetMerkur.SetActive(false);
            textPlanetVenus.SetActive(false);
            textPlanetErde.SetActive(false);
            textPlanetMars.SetActive(false);
    }

    void TaskOnClick()
    {
        // Each branch tests all four flags, so any other combination of flags matches no branch
        // and the click changes nothing.
        if(pressed1 == true && pressed2 == false && pressed3 == false && pressed4 == false)
        {
            
            PlanetMerkur.SetActive(true);
            PlanetVenus.SetActive(false);
            PlanetErde.SetActive(false);
            PlanetMars.SetActive(false);
            
            textPlanetMerkur.SetActive(true);
            textPlanetVenus.SetActive(false);
            textPlanetErde.SetActive(false);
            textPlanetMars.SetActive(false);

            // Hands control to the Venus branch for the next click.
            pressed1 = false;
            pressed2 = true;
            pressed3 = false;
            pressed4 = false;
        }
        else if(pressed1 == false && pressed2 == true && pressed3 == false && pressed4 == false)
        {
            
            PlanetMerkur.SetActive(false);
            PlanetVenus.SetActive(true);
            PlanetErde.SetActive(false);
            PlanetMars.SetActive(false);

            textPlanetMerkur.SetActive(false);
            textPlanetVenus.SetActive(true);
            textPlanetErde.SetActive(false);
            textPlanetMars.SetActive(false);

            pressed1 = false;
            pressed2 = false;
            pressed3 = true;
            pressed4 = false;
        }
        else if(pressed1 == false && pressed2 == false && pressed3 == true && pressed4 == false)
        {
            // Third step: Erde, after which the flags select the Mars step.
            PlanetMerkur.SetActive(false);
            PlanetVenus.SetActive(false);
            PlanetErde.SetActive(true);
            PlanetMars.SetActive(false);
            
            textPlanetMerkur.SetActive(false);
            textPlanetVenus.SetActive(false);
            textPlanetErde.SetActive(true);
            textPlanetMars.SetActive(false);

            pressed1 = false;
            pressed2 = false;
            pressed3 = false;
            pressed4 = true;
        }
        else if(pressed1 == false && pressed2 == false && pressed3 == false && pressed4 == true)
        {
            
            PlanetMerkur.SetActive(false);
            PlanetVenus.SetActive(false);
            PlanetErde.SetActive(false);
            PlanetMars.SetActive(true);

            textPlanetMerkur.SetActive(false);
            textPlanetVenus.SetActive(false);
            textPlanetErde.SetActive(false);
            textPlanetMars.SetActive(true);

            // Resetting to pressed1 closes the loop, so a fifth click shows Merkur again.
            pressed1 = true;
            pressed2 = false;
            pressed3 = false;
            pressed4 = false;
        }

    }
                    
}
