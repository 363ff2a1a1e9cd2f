/*
 * Delivery target: when the player enters its trigger, it hides itself, adds 100 to the saved
 * "Dinheiro" balance and hides the GPS object.
 */
using UnityEngine;

public class Entrega : MonoBehaviour {

    public GameObject Gps;
    private float grana;

    private void Start()
    {
        grana = PlayerPrefs.GetFloat("Dinheiro");
        Gps = GameObject.FindGameObjectWithTag("GPS");
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            gameObject.SetActive(false);
            // The balance is re-read here so that purchases saved since Start are not overwritten.
            grana = PlayerPrefs.GetFloat("Dinheiro");
            grana += 100;
            PlayerPrefs.SetFloat("Dinheiro", grana);
            Gps.SetActive(false);
        }
    }

 }
