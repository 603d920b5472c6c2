// The start: does the engine's part and no more. Loads build index 0 (the home screen), runs 2 s of frames,
// then for each argument clicks the object at that path (Canvas/...), or for path=value sets that Slider's
// value, and runs 1 s of frames; at the end prints the path of each active object.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Scenes.Register();
SceneManager.LoadScene(0);
Engine.Run(2);
foreach (string arg in args)
{
    if (Engine.quit) break;
    string[] parts = arg.Split('=');
    GameObject target = GameObject.Find(parts[0]);
    Console.WriteLine("> " + arg + (target == null ? ": no active object there" : ""));
    if (target != null && parts.Length > 1) target.GetComponent<Slider>().value = float.Parse(parts[1], CultureInfo.InvariantCulture);
    else if (target != null) Engine.Click(target);
    Engine.Run(1);
}
foreach (GameObject root in Engine.roots.ToArray()) Print(root.transform, root.name);

static void Print(Transform t, string path)
{
    if (!t.gameObject.activeSelf) return;
    Console.WriteLine(path);
    for (int i = 0; i < t.childCount; i++) Print(t.GetChild(i), path + "/" + t.GetChild(i).name);
}
