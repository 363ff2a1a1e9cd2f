using UnityEngine;
using UnityEngine.UI;
using System;

public class PhoneTime : MonoBehaviour
{
    public Text timeTXT;
    public Text dateTXT;

    void Update()
    {
        timeTXT.text = DateTime.Now.Hour.ToString() + " : " + DateTime.Now.Minute.ToString("00");     
        // Shows the date alone, in the device culture's short date.
        dateTXT.text = DateTime.Now.ToShortDateString();    
    }
}
