using UnityEngine;
using UnityEngine.UI;
using System;

public class PhoneTime : MonoBehaviour
{
    public Text timeTXT;
    public Text dateTXT;

    void Update()
    {
        // Minutes are not zero padded, so 9:05 shows as "9 : 5".
        timeTXT.text = DateTime.Now.Hour.ToString() + " : " + DateTime.Now.Minute.ToString();     
        // Shows the date part with a midnight time, formatted by the device culture.
        dateTXT.text = DateTime.Now.Date.ToString();    
    }
}
