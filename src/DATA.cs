/*
 * The object persists across scene loads and keeps one DATA and one Player object by destroying
 * the first one found when a tag matches two or more objects. On start it loads money and the
 * character index from PlayerPrefs.
 */
using UnityEngine;

public class DATA : MonoBehaviour {

    public float Dinheiro;
    public int personagemAInstanciar;
    public int posicao;
    GameObject [] Datas;
    GameObject [] Player;

    void Awake () 
    {
      
        Datas = GameObject.FindGameObjectsWithTag ("DATA");
        if(Datas.Length >= 2)
        {
            Destroy(Datas[0]);
        }

        Player = GameObject.FindGameObjectsWithTag ("Player");
        if(Player.Length >= 2)
        {
            Destroy(Player[0]);
        }
        
        DontDestroyOnLoad(gameObject);
    }

    void Start () 
    {
        // When a key is missing, only the stored default is written, and the field keeps its
        // current value.
        if (PlayerPrefs.HasKey ("Dinheiro")) 
        {
            Dinheiro = PlayerPrefs.GetFloat ("Dinheiro");
        } 
        else 
        {
            PlayerPrefs.SetFloat ("Dinheiro", 1000f);
        }
        
         if (PlayerPrefs.HasKey ("Personagem")) 
        {
            personagemAInstanciar = PlayerPrefs.GetInt ("Personagem");
        } 
        else 
        {
            PlayerPrefs.SetInt ("Personagem", 0);
        }
    }
}
