/*
 * Shows GasolinaButton while this object overlaps a trigger tagged "Posto" and hides it on exit;
 * TaskOnClick sets the controller's static fuel flag and takes 20 from the saved "Dinheiro".
 */
using UnityEngine;
using UnityEngine.UI;

public class EncherGasolina : MonoBehaviour
{
    public GameObject GasolinaButton;
    RCCCarControllerV2 Script;

    // Start is called before the first frame update
    void Start()
    {
       
        
    }

    public void TaskOnClick()
    {
        
        RCCCarControllerV2.ActiveGaso = true;
        // GetFloat returns 0 for a missing key, so a saved 50 becomes 30 and a missing key becomes
        // -20.
        PlayerPrefs.SetFloat("Dinheiro", PlayerPrefs.GetFloat("Dinheiro") - 20);
        Debug.Log("Chegou ate aqui.. voce tem Dinheiro: " + PlayerPrefs.GetFloat("Dinheiro"));

    }

   void OnTriggerStay(Collider Other)
    {
        if (Other.gameObject.CompareTag("Posto"))
        {
            GasolinaButton.SetActive(true);
         
        }
    }

    void OnTriggerExit(Collider Other)
    {
        if (Other.gameObject.CompareTag("Posto"))
        {
            GasolinaButton.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
