/*
 * Reads the car saved under the "SelectedCar" preference, shows the renderers of the matching
 * model among three car hierarchies, hides the other two, and tells the PlayerController singleton
 * which car type to activate. Cars 2 and 3 fall back to the first car type when their unlock flag
 * isn't 1, though their own models stay visible. Awake publishes the static instance and Start
 * applies the stored choice once; the public method can be called again after the preference
 * changes.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class CarSelectionHandler : MonoBehaviour {
    
    /// <summary>
    /// Index 0, 1 and 2 stand for "Car1", "Car2" and "Car3", so the array needs at least three
    /// entries.
    /// </summary>
    public GameObject[] SelectedCar;
    /// <summary>
    /// Set in Awake; if several handlers exist, the last to wake is the one kept.
    /// </summary>
    public static CarSelectionHandler instance;


    // Use this for initialization
    void Awake()
    {
       

        instance=this;
                
    }
    /// <summary>
    /// Start runs after the Awake calls of the objects in the scene, so PlayerController.instance
    /// has had its chance to register before it is used here.
    /// </summary>
    void Start()
    {

        CarSelectedObjectedActivation();


    }

   public void CarSelectedObjectedActivation()
    {
        // A missing key gives an empty string, which lands in the default case and picks the first
        // car.
        string CarTypePD = PlayerPrefs.GetString("SelectedCar");
               switch(CarTypePD)
        {
            case "Car1":
                // Iterating a Transform visits only its direct children, so deeper descendants
                // keep their renderer state; a child without a renderer throws here.
                foreach (Transform t in SelectedCar[0].transform)
                {
                    t.renderer.enabled = true;
                }
                foreach (Transform t in SelectedCar[1].transform)
                {
                    t.renderer.enabled = false;
                }
                foreach (Transform t in SelectedCar[2].transform)
                {
                    t.renderer.enabled = false;
                }
                PlayerController.instance.ActivatedCar = PlayerController.SelectedCarType.goomcar;
                PlayerController.instance.PlayerSelectionObjectActivation(PlayerController.instance.ActivatedCar);
            break;
            case "Car2":
            Debug.Log(CarTypePD);
                foreach (Transform t in SelectedCar[1].transform)
                {
                    t.renderer.enabled = true;
                }
                foreach (Transform t in SelectedCar[0].transform)
                {
                    t.renderer.enabled = false;
                }
                foreach (Transform t in SelectedCar[2].transform)
                {
                    t.renderer.enabled = false;
                }
                // The model is already shown; the flag only decides the player's car type, e.g. a
                // missing "Car2Unlocked" reads as 0 and yields goomcar.
                if (PlayerPrefs.GetInt("Car2Unlocked") == 1)
                {
                    PlayerController.instance.ActivatedCar = PlayerController.SelectedCarType.gangstercar;
                    PlayerController.instance.PlayerSelectionObjectActivation(PlayerController.instance.ActivatedCar);

                }
                else
                {
                    PlayerController.instance.ActivatedCar = PlayerController.SelectedCarType.goomcar;
                    PlayerController.instance.PlayerSelectionObjectActivation(PlayerController.instance.ActivatedCar);
                }
                       
            break;
            case "Car3":
            Debug.Log(CarTypePD);
                foreach (Transform t in SelectedCar[2].transform)
                {
                    t.renderer.enabled = true;
                }
                foreach (Transform t in SelectedCar[0].transform)
                {
                    t.renderer.enabled = false;
                }
                foreach (Transform t in SelectedCar[1].transform)
                {
                    t.renderer.enabled = false;
                }

                // Same gate as Car2, using the "Car3Unlocked" flag.
                if (PlayerPrefs.GetInt("Car3Unlocked") == 1)
                {
                    PlayerController.instance.ActivatedCar = PlayerController.SelectedCarType.hammercar;
                    PlayerController.instance.PlayerSelectionObjectActivation(PlayerController.instance.ActivatedCar);
                }
                else 
                {
                    PlayerController.instance.ActivatedCar = PlayerController.SelectedCarType.goomcar;
                    PlayerController.instance.PlayerSelectionObjectActivation(PlayerController.instance.ActivatedCar);
                }
               
            break;
            // Any unknown value behaves exactly like "Car1".
            default:
                foreach (Transform t in SelectedCar[0].transform)
                {
                    t.renderer.enabled = true;
                }
                foreach (Transform t in SelectedCar[1].transform)
                {
                    t.renderer.enabled = false;
                }
                foreach (Transform t in SelectedCar[2].transform)
                {
                    t.renderer.enabled = false;
                }
                PlayerController.instance.ActivatedCar = PlayerController.SelectedCarType.goomcar;
                PlayerController.instance.PlayerSelectionObjectActivation(PlayerController.instance.ActivatedCar);
            break;
        }

    }

   

  }
