/*
 * Turns a drag on the right part of the screen into a per-frame look delta, published through the
 * static TouchPad and MovendoMira for other scripts to read. Update locks onto the first touch
 * that begins right of width/2.7. It scales that touch's movement by sensitivity, frame time and
 * inversion sign, and zeroes the delta after 0.1 s held still. It releases the lock when the touch
 * ends or is cancelled, and OnPointerUp resets the same state.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Mouse : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {

    public int sensibilidadeX = 350;
    public int sensibilidadeY = 350;

   
   /// <summary>
   /// These multiply the delta: 1 keeps the direction and -1 inverts that axis.
   /// </summary>
   public int inverterX = 1;
   public int inverterY = 1;
   
    public static Vector2 TouchPad;
    /// <summary>
    /// A value of -1 means no touch is tracked; otherwise it holds the fingerId of the touch that
    /// owns the look.
    /// </summary>
    private int ID = -1;
    public static bool MovendoMira;
    private bool PrimeiroToque;
    private bool Movendo;
    private float TempoParado;


    void Start()
    {
        Input.multiTouchEnabled = true;
    }


    void Update()
    {



        if (Input.touchCount > 0)
        {
            
            foreach (Touch touch in Input.touches)
            {
                // On a 1080 px wide screen, a touch must begin right of 1080/2.7 = 400 px.
                // PrimeiroToque stops a second finger from taking over while one is tracked.
                if (touch.position.x > Screen.width / 2.7f && touch.phase == TouchPhase.Began && !PrimeiroToque)
                {
                    ID = touch.fingerId;
                    MovendoMira = true;
                    PrimeiroToque = true;
                }

                if (touch.phase == TouchPhase.Moved && PrimeiroToque && touch.fingerId == ID)
                {
                    TouchPad.x = touch.deltaPosition.x;
                    TouchPad.y = touch.deltaPosition.y;
                    // For example, a 4 px move at sensitivity 350 in a 0.02 s frame gives 4 * 350
                    // * 0.02 = 28.
                    TouchPad.x *= sensibilidadeX * Time.deltaTime * inverterX;
                    TouchPad.y *= sensibilidadeY * Time.deltaTime * inverterY;
                    TempoParado = 0;

                    Movendo = true;
                    MovendoMira = true;
                }

                // TouchPad is only rewritten on Moved frames, so still frames add up time. After
                // 0.1 s the delta is zeroed, which stops the last drag value from repeating.
                if (touch.phase == TouchPhase.Stationary && Movendo && touch.fingerId == ID)
                {
                    TempoParado += Time.deltaTime;

                    if (TempoParado >= 0.1f)
                    {
                        TouchPad = Vector2.zero;
                        TempoParado = 0;
                    }
                }

                if ((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && PrimeiroToque && touch.fingerId == ID)
                {
                    MovendoMira = false;
               
                    Movendo = false;
                    ID = -1;
                    PrimeiroToque = false;
                    TouchPad = Vector2.zero;

                   
                }


            }
        }
    }
    public void OnPointerDown(PointerEventData data)
    {
       
    }

    /// <summary>
    /// When the EventSystem reports a pointer released on this object, this clears all tracking,
    /// the same as the touch-end branch, and also resets TempoParado.
    /// </summary>
    public void OnPointerUp(PointerEventData data)
    {
        MovendoMira = false;
        ID = -1;
        PrimeiroToque = false;
        TouchPad = Vector2.zero;
        Movendo = false;
        TempoParado = 0;
    }

}
