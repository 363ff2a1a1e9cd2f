// Stands in for the editor's scenes: the objects, tags, components and Inspector fields that the scripts read,
// built from the game's real classes. The example and the tests both build their scenes here.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder empties the scene through Host.LoadScene, then creates named objects and sets the
/// fields and listeners the editor would hold; callers then reach objects through the indexer.
/// </summary>
public class Cena
{
    /// <summary>
    /// Keyed by name; reusing a name in Novo replaces the entry, though both objects stay in the
    /// scene.
    /// </summary>
    public Dictionary<string, GameObject> objetos = new Dictionary<string, GameObject>();
    public Select_Car loja;
    public CharacterPlayer jogador;
    public CONFIG config;

    /// <summary>
    /// Throws KeyNotFoundException for a name never passed to Novo, such as an object a script
    /// creates itself.
    /// </summary>
    public GameObject this[string nome] => objetos[nome];

    /// <summary>
    /// The object is active at once, so a MonoBehaviour added to it gets Awake and OnEnable inside
    /// AddComponent, before the fields set on later lines; Start waits for the next Host.Frame,
    /// after all the wiring is done.
    /// </summary>
    GameObject Novo(string nome, string tag = "Untagged", GameObject pai = null)
    {
        GameObject o = new GameObject(nome);
        o.tag = tag;
        o.transform.SetParent(pai?.transform);
        objetos[nome] = o;
        return o;
    }

    Button Botao(string nome, GameObject pai = null)
    {
        GameObject o = Novo(nome, "Untagged", pai);
        o.AddComponent<Image>();
        return o.AddComponent<Button>();
    }

    Text Texto(string nome) => Novo(nome).AddComponent<Text>();

    GameObject NovaCamera(string nome, bool ligada)
    {
        GameObject o = Novo(nome);
        o.AddComponent<Camera>().enabled = ligada;
        return o;
    }

    /// <summary>
    /// The car shop, first scene: three cars, the first owned and free.
    /// </summary>
    public static Cena Loja()
    {
        // Objects kept with DontDestroyOnLoad survive this and sit beside the new ones; Program
        // prints the DATA count after the city loads.
        Host.LoadScene();
        Cena c = new Cena();
        c.Novo("DATA", "DATA").AddComponent<DATA>();
        Select_Car s = c.loja = c.Novo("Select_Car").AddComponent<Select_Car>();
        s.pivo = c.Novo("pivo");
        s.pivo.transform.position = new Vector3(0, 0, 5);
        // Only index 0 starts bought: car 0 is free and owned, and cars 1 and 2 cost 500 and 3000.
        float[] precos = { 0, 500, 3000 };
        for (int i = 0; i < precos.Length; i++)
        {
            s.Cars.Add(new Base { valor = precos[i], comprou = i == 0 });
            // Models start inactive and tag searches see only active objects, so Program names
            // whichever model the shop has switched on.
            GameObject modelo = c.Novo("Modelo" + i, "Instanciados");
            modelo.SetActive(false);
            s.Modelos.Add(modelo);
        }
        s.Comprar = c.Botao("Comprar");
        s.Usar = c.Botao("Usar");
        s.prox = c.Botao("prox");
        s.ant = c.Botao("ant");
        s.valorText = c.Texto("valorText");
        s.dinheiro = c.Texto("dinheiro");
        return c;
    }

    /// <summary>
    /// The city, loaded as a new scene: the player on foot beside the car, the jobs, the fuel station and the rest.
    /// </summary>
    public static Cena Cidade()
    {
        Host.LoadScene();
        Cena c = new Cena();
        c.Novo("DATA", "DATA").AddComponent<DATA>();
        // The Collider lets the player be passed as the other party in trigger messages to the job
        // zone and delivery points.
        GameObject jogador = c.Novo("Jogador", "Player");
        jogador.AddComponent<Collider>();
        CharacterPlayer p = c.jogador = jogador.AddComponent<CharacterPlayer>();
        CONFIG k = c.config = c.Novo("CONFIG").AddComponent<CONFIG>();
        k.Jogador = jogador;
        // Chained assignments give CONFIG and CharacterPlayer the same objects, so either script
        // switching one acts on the shared object.
        k.canvas_jogador = p.cavas_jogador = c.Novo("canvas_jogador");
        k.Controle_Jogador = p.controle = c.Novo("Controle_Jogador");
        k.camera_jogador = p.cam = c.NovaCamera("camera_jogador", true);
        k.cameraRC = p.camCarro = c.NovaCamera("cameraRC", false);
        k.CamOficina = c.NovaCamera("CamOficina", false);
        k.canvasMotor = p.CanvasCarro = c.Novo("canvasMotor");
        k.canvasGaragem = c.Novo("canvasGaragem");
        // As a child of canvas_jogador, AbrirPorta leaves activeInHierarchy when the canvas is
        // switched off, while keeping its own activeSelf.
        Button porta = c.Botao("AbrirPorta", p.cavas_jogador);
        p.AbrirPorta = porta.gameObject;
        porta.onClick.AddListener(p.entrarCarro);
        c.Botao("Garagem").onClick.AddListener(k.entrarGaram);
        c.Botao("Sair", k.canvasMotor).onClick.AddListener(k.sairCarro);
        c.Botao("SairGaragem", k.canvasGaragem).onClick.AddListener(k.sairGaram);
        // skin copies i because the lambdas would otherwise share the loop variable and all pass
        // 5; Pintura1 to Pintura4 pass 1 to 4.
        for (int i = 1; i <= 4; i++)
        {
            int skin = i;
            c.Botao("Pintura" + i, k.canvasGaragem).onClick.AddListener(() => k.carrotipo(skin));
        }

        GameObject carro = p.carro = k.carroSelecionado = c.Novo("Carro");
        SkinsHud skins = carro.AddComponent<SkinsHud>();
        skins.skin1 = new Material { name = "skin1" };
        skins.skin2 = new Material { name = "skin2" };
        skins.skin3 = new Material { name = "skin3" };
        skins.skin4 = new Material { name = "skin4" };
        carro.AddComponent<Editar>();
        EncherGasolina gasolina = carro.AddComponent<EncherGasolina>();
        Button abastecer = c.Botao("GasolinaButton", k.canvasMotor);
        gasolina.GasolinaButton = abastecer.gameObject;
        abastecer.onClick.AddListener(gasolina.TaskOnClick);
        carro.AddComponent<RCCCarControllerV2>();
        // The body's Renderer starts with the material named original; painting replaces it with a
        // skin.
        k.carroSelecionadoParte = c.Novo("Carroceria", "Untagged", carro);
        k.carroSelecionadoParte.AddComponent<Renderer>().material = new Material { name = "original" };

        // Exit point at (2, 0, 10), turned 90 degrees about y; the exit test expects the player's
        // transform to match it.
        GameObject saida = c.Novo("PLAYERSAIRCARRO");
        saida.transform.position = new Vector3(2, 0, 10);
        saida.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        c.Novo("GPS", "GPS").AddComponent<GPS>();
        for (int i = 0; i < 3; i++)
        {
            c.Novo("Entrega" + i, "entregas").AddComponent<Entrega>();
        }
        c.Novo("Zona").AddComponent<Destinos>().btn_pos = c.Botao("btn_pos", k.canvasMotor);
        c.Novo("Posto", "Posto").AddComponent<Collider>();
        c.Novo("Porta", "Porta").AddComponent<Collider>();
        PhoneTime telefone = c.Novo("Telefone").AddComponent<PhoneTime>();
        telefone.timeTXT = c.Texto("timeTXT");
        telefone.dateTXT = c.Texto("dateTXT");
        c.Novo("Mira").AddComponent<Mouse>();
        GameObject obstaculo = c.Novo("Obstaculo");
        // Pas, holding the Rigidbody, is Obstaculo's child; the test expects Pas to turn while
        // Obstaculo stays at identity.
        c.Novo("Pas", "Untagged", obstaculo).AddComponent<Rigidbody>();
        obstaculo.AddComponent<RotateObject>().rotation = new Vector3(0, 90, 0);
        c.Novo("Obstaculo2").AddComponent<RotateObject>().rotation = new Vector3(0, 0, 45);
        c.Novo("Spinner").AddComponent<ZenraVel.Rotate>();
        c.Novo("Anuncio").AddComponent<AnuncioConfig>();

        // Switching canvasMotor and canvasGaragem off also takes their child buttons out of
        // activeInHierarchy; Clicar still reaches those buttons through onClick.
        p.AbrirPorta.SetActive(false);
        abastecer.gameObject.SetActive(false);
        k.canvasMotor.SetActive(false);
        k.canvasGaragem.SetActive(false);
        k.cameraRC.SetActive(false);
        return c;
    }
}
