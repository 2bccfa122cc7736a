/*
 * Main seeds Random from the first argument if one is given, builds the scene and runs one frame
 * so that the scripts' Start runs, then passes each input line to Command. Command turns each
 * touch word into one frame holding that touch, and wait into frames of game time. Other commands
 * edit objects found by Find, and any throw, such as one from a missing word, is printed without
 * ending the loop.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host: builds the scene, runs its first frame, then reads commands from standard input, one a line, and
/// plays them as the touch screen and the inspector would (see README). An optional argument seeds Random.
/// </summary>
public static class Program {
    public static void Main(string[] args) {
        if (args.Length > 0) {
            UnityEngine.Random.InitState(int.Parse(args[0]));
        }
        Scene scene = new Scene();
        Engine.Run(0);
        string line;
        while ((line = Console.ReadLine()) != null) {
            // At most three parts keep the rest whole: "type Input hello world" gives the text
            // "hello world", and "set Manager fHalfW 100" leaves "fHalfW 100" for Command to split
            // again.
            string[] w = line.Trim().Split(' ', 3);
            try {
                Command(scene, w);
            }
            catch (Exception e) {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    static void Command(Scene scene, string[] w) {
        switch (w[0]) {
        case "down":
        case "move":
        case "up":
            TouchPhase phase = w[0] == "down" ? TouchPhase.Began : w[0] == "move" ? TouchPhase.Moved : TouchPhase.Ended;
            Engine.Run(0, new Touch { position = new Vector2(float.Parse(w[1]), float.Parse(w[2])), phase = phase });
            break;
        case "wait":
            Engine.Run(float.Parse(w[1]));
            break;
        case "type":
            // With no third word, the field is emptied.
            Find(w[1]).GetComponent<InputField>().text = w.Length > 2 ? w[2] : "";
            break;
        case "click":
            Find(w[1]).GetComponent<Button>().onClick.Invoke();
            break;
        case "set":
            string[] fv = w[2].Split(' ', 2);
            if (!Engine.SetField(Find(w[1]), fv[0], fv[1])) {
                Console.WriteLine("no field " + fv[0]);
            }
            break;
        case "screen":
            scene.Show().ForEach(Console.WriteLine);
            break;
        case "":
            break;
        default:
            Console.WriteLine("unknown command: " + w[0]);
            break;
        }
    }

    static GameObject Find(string name) {
        GameObject go = GameObject.Find(name);
        if (go == null) {
            throw new Exception("no active object " + name);
        }
        return go;
    }
}
