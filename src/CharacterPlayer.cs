/*
 * Shows a door prompt while the player is inside a trigger tagged Porta. entrarCarro hands over to
 * the car view: it enables the car camera and canvas and disables the player's camera, controls
 * and canvas.
 */
using UnityEngine;

public class CharacterPlayer : MonoBehaviour
{
    public GameObject carro;
    public GameObject AbrirPorta;
    
    public GameObject controle;
    public GameObject cam;
    public GameObject CanvasCarro;
    public GameObject cavas_jogador;
    public GameObject camCarro;
    
    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Porta"))
    	{
    		AbrirPorta.SetActive(true);
    	}
    }

    void OnTriggerExit(Collider other)
    {
        if(other.CompareTag("Porta"))
    	{
    		AbrirPorta.SetActive(false);
    	}
    }
    
    public void entrarCarro()
    {
	    camCarro.SetActive(true);
        camCarro.GetComponent<Camera>().enabled = true;
        CanvasCarro.SetActive(true);
        cam.GetComponent<Camera>().enabled = false;
        controle.SetActive(false);
        cavas_jogador.SetActive(false);
        // Deactivating itself last also stops this object's trigger callbacks until it is
        // reactivated.
        this.gameObject.SetActive(false);
    }
}
