// Does Unity's part for the scripts of src/, and no more: builds the menu scenes' objects and wires
// their fields, calls the button handler that each line of standard input names, runs one frame
// after each line and prints what the scene then shows. Key=Value lines store the saved game that
// the rest of the game writes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

var host = Host.Build();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] pair = line.Split('=');
    int loads = SceneManager.loaded.Count;
    if (pair.Length == 2 && int.TryParse(pair[1], out int value))
    {
        PlayerPrefs.SetInt(pair[0], value);
    }
    else if (!host.Press(line))
    {
        Console.WriteLine("unknown: '" + line + "'");
    }
    if (Application.quitCalled)
    {
        break;
    }
    if (SceneManager.loaded.Count != loads)
    {
        host = Host.Build();
    }
    host.Frame();
    Console.WriteLine(host.Status());
}

public class Host
{
    public Menu menu;
    public Levels levels;
    public Maps maps;
    public Menugraphicspause pause;

    /// <summary>
    /// Builds the objects that the menu scenes hold, as a scene load does: every public GameObject
    /// field gets its own object; the pause panel is wired while inactive, then set active so that
    /// its OnEnable runs.
    /// </summary>
    public static Host Build()
    {
        var host = new Host { menu = Add<Menu>(), levels = Add<Levels>(), maps = Add<Maps>() };
        var panel = new GameObject("Menugraphicspause");
        panel.SetActive(false);
        host.pause = Wire(panel.AddComponent<Menugraphicspause>());
        host.pause.admob.AddComponent<Admob>();
        host.pause.noback.SetActive(false);
        panel.SetActive(true);
        return host;
    }

    static T Add<T>() where T : MonoBehaviour, new()
    {
        return Wire(new GameObject(typeof(T).Name).AddComponent<T>());
    }

    static T Wire<T>(T component) where T : MonoBehaviour
    {
        foreach (var field in Fields(component))
        {
            field.SetValue(component, new GameObject(field.Name));
        }
        return component;
    }

    static IEnumerable<FieldInfo> Fields(MonoBehaviour component)
    {
        return component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
            .Where(field => field.FieldType == typeof(GameObject));
    }

    /// <summary>
    /// Calls the button handler of that name on Menu, else on Menugraphicspause; false when
    /// neither has one.
    /// </summary>
    public bool Press(string handler)
    {
        foreach (MonoBehaviour component in new MonoBehaviour[] { menu, pause })
        {
            var method = component.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (method != null)
            {
                method.Invoke(component, null);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// One frame: Update of every active component, as Unity calls it.
    /// </summary>
    public void Frame()
    {
        foreach (MonoBehaviour component in new MonoBehaviour[] { menu, levels, maps, pause })
        {
            if (component.gameObject.activeSelf)
            {
                component.gameObject.SendMessage("Update");
            }
        }
    }

    public string Status()
    {
        return "scene " + (SceneManager.loaded.LastOrDefault() ?? "none")
            + " | Map " + menu.Map + " Level " + menu.Level + " LevelUnlocked " + menu.LevelUnlocked
            + " Weapon " + menu.Weapon + " Weapon2 " + menu.Weapon2 + " Gold " + menu.Gold
            + " | levels shown: " + Shown(levels) + " | maps shown: " + Shown(maps)
            + " | quality " + QualitySettings.GetQualityLevel() + ", on: " + Shown(pause, "check")
            + " | noback " + pause.noback.activeSelf + " main " + pause.main.activeSelf
            + " | timeScale " + Time.timeScale;
    }

    static string Shown(MonoBehaviour component, string prefix = "")
    {
        return string.Join(" ", Fields(component)
            .Select(field => (GameObject)field.GetValue(component))
            .Where(shown => shown.activeSelf && shown.name.StartsWith(prefix))
            .Select(shown => shown.name));
    }
}
