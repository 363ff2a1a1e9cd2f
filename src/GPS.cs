/*
 * Declares a component whose Start and Update bodies are empty, so it adds no behavior.
 */
using UnityEngine;
using UnityEngine.UI;

public class GPS : MonoBehaviour {

    void Start()
    {
       
    }


    void Update()
    {
      


    }
}
