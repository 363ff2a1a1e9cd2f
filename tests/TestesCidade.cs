/*
 * Drives a fresh city per test the way the example does: Cena.Cidade and one frame, then button
 * listeners invoked directly, trigger messages sent with the scene's own colliders, and touches
 * set before each Host.Frame. Assertions read activeSelf, camera enabled flags, materials,
 * transforms and the Dinheiro pref. Since each test starts with an empty data folder, the station
 * and wrong-tag tests show money starting at 1000.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class TestesCidade : Teste
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own scene through this
    /// constructor.
    /// </summary>
    readonly Cena c;

    public TestesCidade()
    {
        c = Abrir(Cena.Cidade());
    }

    bool Ligado(string nome) => c[nome].activeSelf;

    bool Camera(string nome) => c[nome].GetComponent<Camera>().enabled;

    Button Botao(string nome) => c[nome].GetComponent<Button>();

    Collider Corpo(string nome) => c[nome].GetComponent<Collider>();

    /// <summary>
    /// There are two ways out of the garage: calling sairgaragem directly restores the car canvas
    /// and camera but leaves Editar enabled, while the SairGaragem button, wired to sairGaram, also
    /// disables Editar.
    /// </summary>
    [Fact]
    public void GaragemTrocaCanvasECamerasESairGaramDesligaEditar()
    {
        Clicar(Botao("Garagem"));
        Assert.True(Ligado("canvasGaragem") && Camera("CamOficina"));
        Assert.False(Ligado("canvasMotor") || Camera("cameraRC"));
        c.config.sairgaragem();
        Assert.True(Ligado("canvasMotor") && Camera("cameraRC"));
        Assert.False(Ligado("canvasGaragem") || Camera("CamOficina"));
        Assert.True(c["Carro"].GetComponent<Editar>().enabled);
        Clicar(Botao("Garagem"));
        Clicar(Botao("SairGaragem"));
        Assert.True(Ligado("canvasMotor") && Camera("cameraRC"));
        Assert.False(Ligado("canvasGaragem") || Camera("CamOficina"));
        Assert.False(c["Carro"].GetComponent<Editar>().enabled);
    }

    /// <summary>
    /// The door trigger is never entered: Clicar invokes the inactive AbrirPorta's listener anyway,
    /// so this tests entrarCarro on its own.
    /// </summary>
    [Fact]
    public void EntrarNoCarroPelaPortaLigaOCarro()
    {
        Clicar(Botao("AbrirPorta"));
        Assert.True(Ligado("cameraRC") && Camera("cameraRC") && Ligado("canvasMotor"));
        Assert.False(Camera("camera_jogador") || Ligado("Controle_Jogador") || Ligado("canvas_jogador") || Ligado("Jogador"));
    }

    /// <summary>
    /// The player is active again, at the exit point's position (2, 0, 10) and its rotation.
    /// </summary>
    [Fact]
    public void SairDoCarroPoeOJogadorNoPLAYERSAIRCARRO()
    {
        Clicar(Botao("AbrirPorta"));
        Clicar(Botao("Sair"));
        Assert.True(Ligado("canvas_jogador") && Ligado("Controle_Jogador") && Ligado("camera_jogador") && Camera("camera_jogador"));
        Assert.False(Ligado("canvasMotor") || Ligado("cameraRC"));
        Assert.True(Ligado("Jogador"));
        Assert.Equal(c["PLAYERSAIRCARRO"].transform.position, c["Jogador"].transform.position);
        Assert.Equal(c["PLAYERSAIRCARRO"].transform.rotation, c["Jogador"].transform.rotation);
    }

    /// <summary>
    /// Pintura i gives skin i; carrotipo(5) and carrotipo(0) then leave skin4, so numbers outside 1
    /// to 4 change nothing.
    /// </summary>
    [Fact]
    public void PintarEscolheASkinEOutroValorNaoMuda()
    {
        Clicar(Botao("Garagem"));
        Renderer carroceria = c["Carroceria"].GetComponent<Renderer>();
        SkinsHud skins = c["Carro"].GetComponent<SkinsHud>();
        Material[] esperado = { skins.skin1, skins.skin2, skins.skin3, skins.skin4 };
        for (int i = 1; i <= 4; i++)
        {
            Clicar(Botao("Pintura" + i));
            Assert.Same(esperado[i - 1], carroceria.material);
        }
        c.config.carrotipo(5);
        c.config.carrotipo(0);
        Assert.Same(skins.skin4, carroceria.material);
    }

    [Fact]
    public void PortaMostraOAvisoSoDentro()
    {
        c["Jogador"].SendMessage("OnTriggerEnter", Corpo("Porta"));
        Assert.True(Ligado("AbrirPorta"));
        c["Jogador"].SendMessage("OnTriggerExit", Corpo("Porta"));
        Assert.False(Ligado("AbrirPorta"));
    }

    /// <summary>
    /// Money is set to 300 so the payment shows as 300 to 400; taking the job leaves exactly one of
    /// the three points active, turns the GPS on and hides the button.
    /// </summary>
    [Fact]
    public void ViagemLigaUmPontoEOGpsEEntregaPaga100()
    {
        Destinos d = c["Zona"].GetComponent<Destinos>();
        Assert.False(Ligado("btn_pos") || Ligado("GPS"));
        c["Zona"].SendMessage("OnTriggerEnter", Corpo("Jogador"));
        Assert.True(Ligado("btn_pos"));
        c["Zona"].SendMessage("OnTriggerExit", Corpo("Jogador"));
        Assert.False(Ligado("btn_pos"));
        c["Zona"].SendMessage("OnTriggerEnter", Corpo("Jogador"));
        Clicar(d.btn_pos);
        GameObject ponto = Assert.Single(d.destino, o => o.activeSelf);
        Assert.Equal(3, d.destino.Length);
        Assert.True(Ligado("GPS"));
        Assert.False(Ligado("btn_pos"));

        PlayerPrefs.SetFloat("Dinheiro", 300);
        ponto.SendMessage("OnTriggerEnter", Corpo("Jogador"));
        Assert.Equal(400f, PlayerPrefs.GetFloat("Dinheiro"));
        Assert.False(ponto.activeSelf || Ligado("GPS"));
    }

    /// <summary>
    /// ActiveGaso is static and outlives a test, so it is reset first. Leaving the station hides
    /// the button, yet its listener still runs: from the fresh 1000, one fill-up leaves 980.
    /// </summary>
    [Fact]
    public void AbastecerSoNoPostoCobra20()
    {
        RCCCarControllerV2.ActiveGaso = false;
        c["Carro"].SendMessage("OnTriggerStay", Corpo("Posto"));
        Assert.True(Ligado("GasolinaButton"));
        c["Carro"].SendMessage("OnTriggerExit", Corpo("Posto"));
        Assert.False(Ligado("GasolinaButton"));
        Clicar(Botao("GasolinaButton"));
        Assert.Equal(980f, PlayerPrefs.GetFloat("Dinheiro"));
        Assert.True(RCCCarControllerV2.ActiveGaso);
    }

    /// <summary>
    /// Colliders with other tags change nothing: no prompt or button appears, the point stays
    /// active with the GPS on, and money keeps its fresh 1000.
    /// </summary>
    [Fact]
    public void ColisoresDeOutrasTagsNaoMudamNada()
    {
        c["Jogador"].SendMessage("OnTriggerEnter", Corpo("Posto"));
        c["Zona"].SendMessage("OnTriggerEnter", Corpo("Porta"));
        c["Carro"].SendMessage("OnTriggerStay", Corpo("Porta"));
        Assert.False(Ligado("AbrirPorta") || Ligado("btn_pos") || Ligado("GasolinaButton"));

        c["Zona"].SendMessage("OnTriggerEnter", Corpo("Jogador"));
        Clicar(Botao("btn_pos"));
        GameObject ponto = c.objetos.Values.Single(o => o.CompareTag("entregas") && o.activeSelf);
        ponto.SendMessage("OnTriggerEnter", Corpo("Posto"));
        Assert.True(ponto.activeSelf && Ligado("GPS"));
        Assert.Equal(1000f, PlayerPrefs.GetFloat("Dinheiro"));
    }

    [Fact]
    public void AnuncioAparecePronto()
    {
        StringWriter saida = new StringWriter();
        TextWriter antes = Console.Out;
        Console.SetOut(saida);
        Abrir(Cena.Cidade());
        Console.SetOut(antes);
        Assert.Contains("Ad shown", saida.ToString());
    }

    /// <summary>
    /// One touch, finger 3 at height 100 with delta (4, -2); it stays until replaced.
    /// </summary>
    static void Tocar(float x, TouchPhase fase, float tempo)
    {
        Input.touches = new[] { new Touch { fingerId = 3, position = new Vector2(x, 100), deltaPosition = new Vector2(4, -2), phase = fase } };
        Host.Frame(tempo);
    }

    /// <summary>
    /// With inverterY -1 and delta (4, -2) in 0.02 s frames, the pad reads (28, 14), so the
    /// inverted y comes out positive; after 0.05 s still it keeps 28, and after 0.1 s it is zero.
    /// OnPointerUp alone ends the aim and clears the pad.
    /// </summary>
    [Fact]
    public void MiraSegueODedoDaDireitaEParaAoSoltar()
    {
        Screen.width = 900;
        Mouse mira = c["Mira"].GetComponent<Mouse>();
        mira.inverterY = -1;
        Tocar(600, TouchPhase.Began, 0.02f);
        Tocar(600, TouchPhase.Moved, 0.02f);
        Assert.True(Mouse.MovendoMira);
        Assert.Equal(28f, Mouse.TouchPad.x, 3);
        Assert.Equal(14f, Mouse.TouchPad.y, 3);
        Tocar(600, TouchPhase.Stationary, 0.05f);
        Assert.Equal(28f, Mouse.TouchPad.x, 3);
        Tocar(600, TouchPhase.Stationary, 0.05f);
        Assert.Equal(Vector2.zero, Mouse.TouchPad);
        Tocar(600, TouchPhase.Ended, 0.02f);
        Assert.False(Mouse.MovendoMira);

        Tocar(600, TouchPhase.Began, 0.02f);
        Tocar(600, TouchPhase.Moved, 0.02f);
        c["Mira"].SendMessage("OnPointerUp", new PointerEventData());
        Assert.False(Mouse.MovendoMira);
        Assert.Equal(Vector2.zero, Mouse.TouchPad);
    }

    /// <summary>
    /// On a 900-wide screen x 300 takes no aim, where x 600 did.
    /// </summary>
    [Fact]
    public void ToqueNaEsquerdaNaoPegaAMira()
    {
        Screen.width = 900;
        Tocar(300, TouchPhase.Began, 0.02f);
        Tocar(300, TouchPhase.Moved, 0.02f);
        Assert.False(Mouse.MovendoMira);
        Assert.Equal(Vector2.zero, Mouse.TouchPad);
    }

    /// <summary>
    /// Hour unpadded, then " : " and two-digit minutes; the date comes in the current culture's
    /// short form.
    /// </summary>
    [Fact]
    public void TelefoneMostraHoraEData()
    {
        Host.Frame(0.02f);
        DateTime agora = DateTime.Now;
        PhoneTime telefone = c["Telefone"].GetComponent<PhoneTime>();
        Assert.Equal(agora.Hour + " : " + agora.Minute.ToString("00"), telefone.timeTXT.text);
        Assert.Equal(agora.ToShortDateString(), telefone.dateTXT.text);
    }

    static void Igual(Quaternion esperado, Quaternion real)
    {
        Assert.Equal(esperado.x, real.x, 3);
        Assert.Equal(esperado.y, real.y, 3);
        Assert.Equal(esperado.z, real.z, 3);
        Assert.Equal(esperado.w, real.w, 3);
    }

    /// <summary>
    /// After one 0.48 s frame, Obstaculo, set to (0, 90, 0), has turned its Pas body 45 degrees
    /// about y but not itself; Obstaculo2, set to (0, 0, 45), reaches 22.5 about z.
    /// </summary>
    [Fact]
    public void ObstaculoGiraPeloCorpoOuPeloTransform()
    {
        Host.Frame(0.48f);
        Igual(Quaternion.Euler(new Vector3(0, 45, 0)), c["Pas"].transform.rotation);
        Igual(Quaternion.identity, c["Obstaculo"].transform.rotation);
        Igual(Quaternion.Euler(new Vector3(0, 0, 22.5f)), c["Obstaculo2"].transform.rotation);
    }

    [Fact]
    public void SpinnerGiraEmCadaEixo()
    {
        ZenraVel.Rotate spinner = c["Spinner"].GetComponent<ZenraVel.Rotate>();
        // Rotation and speeds are reset so that one 1 s frame gives exactly 90 degrees about z.
        spinner.transform.rotation = Quaternion.identity;
        spinner.x = 0;
        spinner.y = 0;
        spinner.z = 90;
        Host.Frame(1);
        Igual(Quaternion.Euler(new Vector3(0, 0, 90)), spinner.transform.rotation);
    }
}
