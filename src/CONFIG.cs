/*
 * Switches between driving, garage and on-foot views by toggling canvases, cameras and the player
 * object, and repaints a selected car part. entrarGaram shows the garage canvas and workshop
 * camera. sairgaragem and sairGaram switch back to the driving canvas and camera, and sairGaram
 * also calls Editar.sairdaGaragem on the selected car.
 */
using UnityEngine;

public class CONFIG : MonoBehaviour
{
    public GameObject canvasMotor;
    public GameObject canvasGaragem;
    public GameObject	Controle_Jogador;
    public GameObject canvas_jogador;
    
    public GameObject cameraRC;
    public GameObject CamOficina;
    public GameObject camera_jogador;
    public Vector3 camTemp;
    
    public GameObject Jogador;
    public GameObject carroSelecionadoParte;
    public GameObject carroSelecionado;
    

    void Start()
    {
        
    }

    void Update()
    {
        
    }
    
    public void sairgaragem()
  	{
  		canvasMotor.SetActive(true);
  	   canvasGaragem.SetActive(false);
  	   // Only the Camera components are toggled here, so the camera GameObjects themselves keep
  	   // their active state.
  	   cameraRC.GetComponent<Camera>().enabled = true;
  	   CamOficina.GetComponent<Camera>().enabled = false; 
  	}
  	
  	public void sairCarro()
  	{
  		canvas_jogador.SetActive(true);
  		canvasMotor.SetActive(false);
  		
  		Controle_Jogador.SetActive(true);
  		camera_jogador.GetComponent<Camera>().enabled = true;
  		
  		camera_jogador.SetActive(true);
  		cameraRC.SetActive(false);
  		
  		// The exit marker is looked up by name on each call; if no object has this name, outro is
  		// null and the next line throws.
  		GameObject outro = GameObject.Find ("PLAYERSAIRCARRO");
  		
  		Jogador.transform.localPosition = outro.transform.position;
  		Jogador.transform.localRotation = outro.transform.rotation;
  		
  		Jogador.SetActive(true);
  	}
  	
  	/// <summary>
  	/// i picks skin1 to skin4 from the selected car's SkinsHud; any other value leaves the material
  	/// unchanged.
  	/// </summary>
  	public void carrotipo(int i)
  	{
  		if (i == 1)
  		{
  			carroSelecionadoParte.GetComponent<Renderer>().material = carroSelecionado.GetComponent<SkinsHud>().skin1;
  		}
  		if (i == 2)
  		{
  			carroSelecionadoParte.GetComponent<Renderer>().material = carroSelecionado.GetComponent<SkinsHud>().skin2;
  		}
  		if (i == 3)
  		{
  			carroSelecionadoParte.GetComponent<Renderer>().material = carroSelecionado.GetComponent<SkinsHud>().skin3;
  		}
  		if (i == 4)
  		{
  			carroSelecionadoParte.GetComponent<Renderer>().material = carroSelecionado.GetComponent<SkinsHud>().skin4;
  		}
  	}
  	
  	public void sairGaram()
  	{
  		canvasMotor.SetActive(true);
  	   canvasGaragem.SetActive(false);
  	   cameraRC.GetComponent<Camera>().enabled = true;
  	   CamOficina.GetComponent<Camera>().enabled = false; 
  	   
  	   // The car's Editar component runs its own garage-exit step after the views are switched
  	   // back.
  	   carroSelecionado.GetComponent<Editar>().sairdaGaragem();
  		
  	}
   
   public void entrarGaram()
  	{
  		canvasMotor.SetActive(false);
  	   canvasGaragem.SetActive(true);
  	   CamOficina.GetComponent<Camera>().enabled = true;
  	   cameraRC.GetComponent<Camera>().enabled = false; 
  	   
  	}
}
