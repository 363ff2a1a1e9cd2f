// Plays Unity's part: builds the scenes with Cena, runs frames and delivers the player's actions,
// printing a line for each thing that happens, read off the objects.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

// This per-user folder outlasts the run, so money, prefs and bought cars from an earlier run carry
// into the next one.
Application.persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JogoExemplo");
Console.WriteLine("Saved data in " + Application.persistentDataPath);
// Mouse compares touches against the width; the tests take aim with x 600 of 900 but not with 300,
// and the touches below sit at 1500 of 1920.
Screen.width = 1920;

Cena loja = Cena.Loja();
// One frame, so that every Start runs before the first printout.
Host.Frame(0.02f);
Loja("Shop");
Clicar(loja.loja.prox);
Loja("Next car");
// The purchase is tried only while the shop shows Comprar.
if (loja.loja.Comprar.gameObject.activeSelf)
{
    Clicar(loja.loja.Comprar);
    Loja("Bought it, car.sv written: " + File.Exists(Path.Combine(Application.persistentDataPath, "car.sv")) + ";");
}
// Goes back to car 0, marked bought in Cena, and chooses it with Usar; Loja prints the Personagem
// pref.
Clicar(loja.loja.ant);
Clicar(loja.loja.Usar);
Loja("Back, use it");

// Loading destroys the shop objects except those kept with DontDestroyOnLoad, which the DATA count
// then reveals.
Cena c = Cena.Cidade();
Host.Frame(0.02f);
Console.WriteLine($"City: DATA objects {GameObject.FindGameObjectsWithTag("DATA").Length}, money {PlayerPrefs.GetFloat("Dinheiro")}, car {PlayerPrefs.GetInt("Personagem")}");
GameObject jogador = c["Jogador"];
Collider corpo = jogador.GetComponent<Collider>();
Collider porta = c["Porta"].GetComponent<Collider>();
// SendMessage stands in for physics: the player gets the door's collider in OnTriggerEnter, then
// leaves and enters again so the prompt is on for the click.
jogador.SendMessage("OnTriggerEnter", porta);
Console.WriteLine("Into the door trigger: prompt " + Ligado(c["AbrirPorta"]));
jogador.SendMessage("OnTriggerExit", porta);
Console.WriteLine("Out of it: prompt " + Ligado(c["AbrirPorta"]));
jogador.SendMessage("OnTriggerEnter", porta);
Console.WriteLine("In again: prompt " + Ligado(c["AbrirPorta"]));
Clicar(c["AbrirPorta"].GetComponent<Button>());
Console.WriteLine($"Into the car: player {Ligado(jogador)}, car canvas {Ligado(c["canvasMotor"])}, car camera {Camera(c["cameraRC"])}, walking camera {Camera(c["camera_jogador"])}, controls {Ligado(c["Controle_Jogador"])}");

Collider posto = c["Posto"].GetComponent<Collider>();
// One OnTriggerStay stands for the frames the car spends at the station.
c["Carro"].SendMessage("OnTriggerStay", posto);
Console.WriteLine("At the fuel station: fill-up button " + Ligado(c["GasolinaButton"]));
Clicar(c["GasolinaButton"].GetComponent<Button>());
Console.WriteLine($"Filled up: money {PlayerPrefs.GetFloat("Dinheiro")}, ActiveGaso {RCCCarControllerV2.ActiveGaso}");
c["Carro"].SendMessage("OnTriggerExit", posto);

Destinos destinos = c["Zona"].GetComponent<Destinos>();
c["Zona"].SendMessage("OnTriggerEnter", corpo);
Console.WriteLine("In the job zone: job button " + Ligado(c["btn_pos"]));
Clicar(destinos.btn_pos);
// destino[num] is read as the point that taking the job switched on.
GameObject ponto = destinos.destino[destinos.num];
Console.WriteLine($"Job taken: delivery point {ponto.name} {Ligado(ponto)}, GPS {Ligado(c["GPS"])}");
ponto.SendMessage("OnTriggerEnter", corpo);
Console.WriteLine($"Delivered: money {PlayerPrefs.GetFloat("Dinheiro")}, point {Ligado(ponto)}, GPS {Ligado(c["GPS"])}");

Clicar(c["Sair"].GetComponent<Button>());
Console.WriteLine($"Out of the car: player {Ligado(jogador)} at {jogador.transform.position} {jogador.transform.rotation}, PLAYERSAIRCARRO at {c["PLAYERSAIRCARRO"].transform.position}, walking camera {Camera(c["camera_jogador"])}, car camera {Ligado(c["cameraRC"])}");

Clicar(c["Garagem"].GetComponent<Button>());
Console.WriteLine($"Garage: garage canvas {Ligado(c["canvasGaragem"])}, workshop camera {Camera(c["CamOficina"])}, car canvas {Ligado(c["canvasMotor"])}");
Clicar(c["Pintura3"].GetComponent<Button>());
Console.WriteLine("Painted: " + c["Carroceria"].GetComponent<Renderer>().material.name);
Clicar(c["SairGaragem"].GetComponent<Button>());
Console.WriteLine($"Out of the garage: Editar enabled {c["Carro"].GetComponent<Editar>().enabled}, car camera {Camera(c["cameraRC"])}, workshop camera {Camera(c["CamOficina"])}");

// Touches are set for each frame; the two Stationary frames of 0.05 s make 0.1 s at rest, after
// which the tests expect the pad at zero.
Tocar(TouchPhase.Began, 0.02f);
Tocar(TouchPhase.Moved, 0.02f);
Console.WriteLine($"Drag on the right: aim {Mouse.MovendoMira}, pad {Mouse.TouchPad}");
Tocar(TouchPhase.Stationary, 0.05f);
Tocar(TouchPhase.Stationary, 0.05f);
Console.WriteLine($"Rest of 0.1 s: pad {Mouse.TouchPad}");
Tocar(TouchPhase.Ended, 0.02f);
// An empty array stands for the finger being gone in later frames.
Input.touches = new Touch[0];
Console.WriteLine($"Finger lifted: aim {Mouse.MovendoMira}");

// Three half-second frames give the 1.5 s that the next line reports.
for (int i = 0; i < 3; i++)
{
    Host.Frame(0.5f);
}
Console.WriteLine($"Obstacles after 1.5 s: with a body {c["Pas"].transform.rotation}, without {c["Obstaculo2"].transform.rotation}, spinner {c["Spinner"].transform.rotation}");
PhoneTime telefone = c["Telefone"].GetComponent<PhoneTime>();
Console.WriteLine($"Phone: {telefone.timeTXT.text}, {telefone.dateTXT.text}");

// Invokes the listeners whether or not the button is active, then runs a frame so Update sees the
// result.
void Clicar(Button botao)
{
    botao.onClick.Invoke();
    Host.Frame(0.02f);
}

void Loja(string quando)
{
    Console.WriteLine($"{quando} money {loja.loja.dinheiro.text}, price {loja.loja.valorText.text}, model {GameObject.FindGameObjectWithTag("Instanciados").name}, buy {Ligado(loja.loja.Comprar.gameObject)}, use {Ligado(loja.loja.Usar.gameObject)}, car {PlayerPrefs.GetInt("Personagem")}");
}

// Same finger, place and delta (4, 2) on each call; only the phase and the frame length change.
void Tocar(TouchPhase fase, float tempo)
{
    Input.touches = new[] { new Touch { fingerId = 1, position = new Vector2(1500, 500), deltaPosition = new Vector2(4, 2), phase = fase } };
    Host.Frame(tempo);
}

// Reads the object's own flag, not activeInHierarchy, so a child of an inactive canvas can read
// on.
string Ligado(GameObject o) => o.activeSelf ? "on" : "off";

// Reads the Camera component's enabled flag, which can differ from the object's active state.
string Camera(GameObject o) => o.GetComponent<Camera>().enabled ? "on" : "off";
