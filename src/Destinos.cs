/*
 * Picks a random delivery target when the player stands inside this object's trigger and presses a
 * button. Start hides every "entregas"-tagged target, the GPS object and the button. Entering or
 * leaving the trigger shows or hides the button, and Viagem turns on one random target plus the
 * GPS.
 */
using UnityEngine;
using UnityEngine.UI;

public class Destinos : MonoBehaviour {

    public GameObject[] destino;
    public GameObject Gps;
    [HideInInspector]
    public int num = 0;
    public Button btn_pos;
	void Start ()
    {
        // FindGameObjectsWithTag returns only active objects, so the targets must be active when
        // Start runs; they are deactivated just below.
        destino = GameObject.FindGameObjectsWithTag("entregas");
        Gps = GameObject.FindGameObjectWithTag("GPS");
        Gps.SetActive(false);
        btn_pos.gameObject.SetActive(false);


        for (int i = 0; i < destino.Length; i++)
        {
            destino[i].SetActive(false);
        }

       
        // Replacing the event drops any listeners set in the Inspector, so Viagem is the only
        // click handler.
        btn_pos.onClick = new Button.ButtonClickedEvent();
        btn_pos.onClick.AddListener(delegate () {
            Viagem();
        });




    }

    void Viagem()
    {
        for (int i = 0; i < destino.Length; i++)
        {
            destino[i].SetActive(false);
        }

        // Integer Random.Range excludes its upper bound, so with 4 targets num is 0 to 3.
        num = Random.Range(0, destino.Length);
        destino[num].SetActive(true);
        Gps.SetActive(true);
        btn_pos.gameObject.SetActive(false);
    }


    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            btn_pos.gameObject.SetActive(true);
          
        }

    }

    void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            btn_pos.gameObject.SetActive(false);
        }

    }


}
