/*
 * Tests for the car shop scene: paging through models with the next and previous buttons, buying
 * and using a car, and keeping money, the chosen car and bought cars in PlayerPrefs ("Dinheiro",
 * "Personagem") and in car.sv under persistentDataPath. Each test opens scenes with Abrir, presses
 * buttons with Clicar, then checks PlayerPrefs, button visibility and the file.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TestesLoja : Teste
{
    static string CarSv => Path.Combine(Application.persistentDataPath, "car.sv");

    /// <summary>
    /// Assert.Single fails unless exactly one object tagged "Instanciados" exists, so each page
    /// change must replace the shown model, not add another.
    /// </summary>
    static string Modelo() => Assert.Single(GameObject.FindGameObjectsWithTag("Instanciados")).name;

    [Fact]
    public void DataGuardaOPadraoDepoisLeOGuardadoEFicaUm()
    {
        Abrir(Cena.Loja());
        // With no saved money, opening the shop stores the default 1000 and a Personagem key.
        Assert.Equal(1000f, PlayerPrefs.GetFloat("Dinheiro"));
        Assert.True(PlayerPrefs.HasKey("Personagem"));
        PlayerPrefs.SetFloat("Dinheiro", 250);
        PlayerPrefs.SetInt("Personagem", 2);

        // The city scene's single DATA object must pick up the values set just above (250 and 2),
        // not the defaults.
        Abrir(Cena.Cidade());
        DATA data = Assert.Single(GameObject.FindGameObjectsWithTag("DATA")).GetComponent<DATA>();
        Assert.Equal(250f, data.Dinheiro);
        Assert.Equal(2, data.personagemAInstanciar);
    }

    [Fact]
    public void ProximoEAnteriorTrocamOModeloEEscondemNasPontas()
    {
        Select_Car s = Abrir(Cena.Loja()).loja;
        Assert.Equal("Modelo0(Clone)", Modelo());
        // A hidden button is expected to be both disabled and have its Image turned off.
        Assert.False(s.ant.enabled || s.ant.GetComponent<Image>().enabled);
        Clicar(s.prox);
        Clicar(s.prox);
        Assert.Equal("Modelo2(Clone)", Modelo());
        Assert.False(s.prox.enabled || s.prox.GetComponent<Image>().enabled);
        Assert.True(s.ant.enabled && s.ant.GetComponent<Image>().enabled);
        Clicar(s.ant);
        Assert.Equal("Modelo1(Clone)", Modelo());
        Assert.True(s.prox.enabled && s.prox.GetComponent<Image>().enabled);
    }

    [Fact]
    public void ComprarEUsarGuardamOCarroNoCarSv()
    {
        Select_Car s = Abrir(Cena.Loja()).loja;
        Clicar(s.prox);
        // Buying model 1 at 500 leaves 1000 - 500 = 500, selects it, and swaps Comprar for Usar.
        Clicar(s.Comprar);
        Assert.Equal(500f, PlayerPrefs.GetFloat("Dinheiro"));
        Assert.Equal(1, PlayerPrefs.GetInt("Personagem"));
        Assert.False(s.Comprar.gameObject.activeSelf);
        Assert.True(s.Usar.gameObject.activeSelf);

        // Reopening loads car.sv, so the bought car keeps comprou true with valor 0, while car 2
        // stays unbought.
        Select_Car nova = Abrir(Cena.Loja()).loja;
        Assert.True(nova.Cars[1].comprou);
        Assert.Equal(0f, nova.Cars[1].valor);
        Assert.False(nova.Cars[2].comprou);
        Clicar(nova.ant);
        Clicar(nova.Usar);
        Assert.Equal(0, PlayerPrefs.GetInt("Personagem"));
    }

    [Fact]
    public void DeleteApagaOCarSv()
    {
        Select_Car s = Abrir(Cena.Loja()).loja;
        s.Saving();
        Assert.True(File.Exists(CarSv));
        // delete removes the file that Saving wrote.
        s.delete();
        Assert.False(File.Exists(CarSv));
    }

    [Fact]
    public void CarroCaroNaoTemCompraECarSvEstragadoMantemOsCarros()
    {
        Directory.CreateDirectory(Application.persistentDataPath);
        // A malformed car.sv must leave the car list intact, with model 1 still priced 500 and
        // unbought.
        File.WriteAllText(CarSv, "{ estragado");
        Select_Car s = Abrir(Cena.Loja()).loja;
        Assert.Equal(500f, s.Cars[1].valor);
        Assert.False(s.Cars[1].comprou);
        Clicar(s.prox);
        Assert.True(s.Comprar.gameObject.activeSelf);
        // On model 2, neither Comprar nor Usar is shown.
        Clicar(s.prox);
        Assert.False(s.Comprar.gameObject.activeSelf);
        Assert.False(s.Usar.gameObject.activeSelf);
    }
}
