/*
 * Runs a car selection and purchase screen. Start loads saved ownership from car.sv, reads the
 * balance ("Dinheiro") and chosen index ("Personagem"), wires four buttons and shows the chosen
 * model at pivo. Prox and Ant step carAtual and spawn Modelos[carAtual]. Update refreshes the
 * labels and decides which buttons show. Compra and usa write PlayerPrefs and save Cars as JSON.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class Select_Car : MonoBehaviour
{

    public GameObject Player;
    /// <summary>
    /// This is the car index read from "Personagem" at Start; AtualizarCar resets carAtual to it.
    /// </summary>
    public int indice;
    public GameObject pivo;
    /// <summary>
    /// Indexes both Cars and Modelos, so the two lists must line up entry for entry.
    /// </summary>
    private int carAtual;
     public List<Base> Cars = new List<Base>();
    public List<GameObject> Modelos = new List<GameObject>();
    public Button Comprar;
    public Button Usar;
    public Button prox;
    public Button ant;
    public Text valorText;
    public Text dinheiro;

    /// <summary>
    /// Holds spawned preview objects, gathered in Update by the "Instanciados" tag so the step
    /// methods can destroy them.
    /// </summary>
    List<GameObject> ObjInstanciados = new List<GameObject>();

    /// <summary>
    /// Cached balance: Update re-syncs it from PlayerPrefs, and Compra subtracts from it.
    /// </summary>
    private float grana;

    /// <summary>
    /// JsonUtility cannot serialize a bare List at top level, so the list is wrapped; Base must be
    /// serializable for its fields to be written.
    /// </summary>
    [System.Serializable]
    public class SaveData
    {
        public List<Base> Based = new List<Base>();
    }


    void Start()
    {
        // Loading runs before AtualizarCar so saved ownership and prices replace the Inspector
        // values first.
        Loading();
        grana = PlayerPrefs.GetFloat("Dinheiro");
        Player = GameObject.FindGameObjectWithTag("Player");
        indice = PlayerPrefs.GetInt("Personagem");
        carAtual = indice;

        // Fresh events discard any Inspector listeners, so each button calls only the handler
        // added below.
        Comprar.onClick = new Button.ButtonClickedEvent();
       
        prox.onClick = new Button.ButtonClickedEvent();
        ant.onClick = new Button.ButtonClickedEvent();
        Usar.onClick = new Button.ButtonClickedEvent();

        ant.onClick.AddListener(delegate ()
        {
            Ant();
        });


        prox.onClick.AddListener(delegate ()
       {
           Prox();
       });

        Comprar.onClick.AddListener(delegate ()
        {
            Compra();

        });

        Usar.onClick.AddListener(delegate ()
         {
             usa();
         });


        AtualizarCar();

    }

    void Update()
    {

        // The "C" format uses the current culture's currency; for example, 100 shows as $100.00
        // under en-US.
        valorText.text = Cars[carAtual].valor.ToString("C");
        dinheiro.text = PlayerPrefs.GetFloat("Dinheiro").ToString("C");


        if (grana != PlayerPrefs.GetFloat("Dinheiro"))
        {
            grana = PlayerPrefs.GetFloat("Dinheiro");
        }

      

        // Next and previous are disabled and hidden at the list ends, which keeps Prox and Ant
        // inside the bounds of Cars and Modelos.
        if (carAtual < Cars.Count - 1)
        {
            prox.enabled = true;
            prox.GetComponent<Image>().enabled = true;
        }
        else
        {
            prox.enabled = false;
            prox.GetComponent<Image>().enabled = false;
        }


        if (carAtual > 0)
        {
            ant.enabled = true;
            ant.GetComponent<Image>().enabled = true;
        }
        else
        {
            ant.enabled = false;
            ant.GetComponent<Image>().enabled = false;
        }


        // Owned cars show Usar. The affordability check further down then sets Comprar again,
        // overriding this branch.
        if (Cars[carAtual].comprou)
        {
            Usar.gameObject.SetActive(true);
            Comprar.gameObject.SetActive(false);
        }
        else
        {
            Usar.gameObject.SetActive(false);
            Comprar.gameObject.SetActive(true);
        }

        // Collects the scene's tagged previews so the next step or refresh can destroy them.
        GameObject[] go = GameObject.FindGameObjectsWithTag("Instanciados");
        for (int i = 0; i < go.Length; i++)
        {
            if (go.Length != ObjInstanciados.Count)
            {
                ObjInstanciados.Add(go[i]);
            }

            if (go.Length > ObjInstanciados.Count)
            {
                ObjInstanciados.Remove(go[i]);
            }

        }

         // Comprar shows only for an unowned car the balance covers; a balance of 250 against a
         // price of 300 hides it.
         bool tem = PlayerPrefs.GetFloat("Dinheiro") >= Cars[carAtual].valor;

        if (tem && !Cars[carAtual].comprou)
        {
            Comprar.gameObject.SetActive(true);
        }
        else
        {
            Comprar.gameObject.SetActive(false);
        }


    }

    void Compra()
    {


        // Because Update keeps grana equal to the stored balance, the result matches PlayerPrefs
        // minus the price.
        grana -= Cars[carAtual].valor;
        PlayerPrefs.SetFloat("Dinheiro", grana);
        PlayerPrefs.SetInt("Personagem", carAtual);

        // The car is marked owned and its price zeroed, so the saved file records both and the
        // label then shows a zero price.
        Cars[carAtual].comprou = true;
        Cars[carAtual].valor = 0;
        Saving();
    }

    void usa()
    {
        // Stores carAtual as the chosen car, which becomes indice on the next Start.
        PlayerPrefs.SetInt("Personagem", carAtual);
        Saving();
    }

    void Prox()
    {


        for (int i = 0; i < ObjInstanciados.Count; i++)
        {
            if (ObjInstanciados.Count > 0)
            {
                Destroy(ObjInstanciados[i]);
                ObjInstanciados.Remove(ObjInstanciados[i]);
            }
        }

        carAtual += 1;



        // The prefab must carry the "Instanciados" tag for Update to collect it and for a later
        // step to destroy it.
        Instantiate(Modelos[carAtual], pivo.transform.position, pivo.transform.rotation);

    }

    void Ant()
    {


        for (int i = 0; i < ObjInstanciados.Count; i++)
        {
            if (ObjInstanciados.Count > 0)
            {
                Destroy(ObjInstanciados[i]);
                ObjInstanciados.Remove(ObjInstanciados[i]);
            }

        }

        carAtual -= 1;
     

        Instantiate(Modelos[carAtual], pivo.transform.position, pivo.transform.rotation);

    }

    /// <summary>
    /// Clears any previews and shows the model at indice, the car stored as chosen.
    /// </summary>
    public void AtualizarCar()
    {
        for (int i = 0; i < ObjInstanciados.Count; i++)
        {
            if (ObjInstanciados.Count > 0)
            {
                Destroy(ObjInstanciados[i]);
                ObjInstanciados.Remove(ObjInstanciados[i]);
            }
        }

        carAtual = indice;



        Instantiate(Modelos[carAtual], pivo.transform.position, pivo.transform.rotation);
        
        


    }

    /// <summary>
    /// Writes every Cars entry, including owned flags and prices, as JSON to car.sv in the
    /// persistent data folder, replacing the previous file.
    /// </summary>
    public void Saving()
    {
        SaveData Save = new SaveData();

        for (int i = 0; i < Cars.Count; i++)
        {
            Save.Based.Add(Cars[i]);
        }

        string json = JsonUtility.ToJson(Save);
        File.WriteAllText(Application.persistentDataPath + "/car.sv", json);
        print("Saved!");
    }

    /// <summary>
    /// Copies saved entries over Cars by position. A missing file or one JsonUtility rejects leaves
    /// the Inspector values as they are.
    /// </summary>
    public void Loading()
    {



        if (File.Exists(Application.persistentDataPath + "/car.sv"))
        {
            SaveData Save = null;
            try
            {
                string json = File.ReadAllText(Application.persistentDataPath + "/car.sv");
                Save = JsonUtility.FromJson<SaveData>(json);
            }
            catch (System.ArgumentException)
            {
                Save = null;
            }

            if (Save == null)
            {
                print("Load");
                return;
            }

            // Cars is indexed by the saved count, so the file must not hold more entries than Cars
            // has.
            for (int i = 0; i < Save.Based.Count; i++)
            {
                Cars[i] = Save.Based[i];
                print("Loading");
            }
        }
        else
        {
            print("Load");
        }
    }

    /// <summary>
    /// Removes the save so the next Loading keeps the Inspector defaults; Cars in memory is
    /// unchanged.
    /// </summary>
    public void delete()
    {
        if (File.Exists(Application.persistentDataPath + "/car.sv"))
        {
            File.Delete(Application.persistentDataPath + "/car.sv");

        }
    }
}
