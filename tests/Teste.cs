using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets its own persistentDataPath, no touches, and builds a fresh scene with Cena.
/// </summary>
public abstract class Teste : IDisposable
{
    protected Teste()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Input.touches = new Touch[0];
    }

    public void Dispose() => Directory.Delete(Application.persistentDataPath, true);

    protected static Cena Abrir(Cena cena)
    {
        Host.Frame(0.02f);
        return cena;
    }

    protected static void Clicar(Button botao)
    {
        botao.onClick.Invoke();
        Host.Frame(0.02f);
    }
}
