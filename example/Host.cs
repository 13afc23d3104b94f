/*
 * The example host plays the engine's part: it starts the game, runs frames and, after each typed
 * line, prints what the UI shows: every visible text, each button ([button] PATH), draggable
 * item ([item] PATH) and image. Lines: click PATH, drag PATH PATH, wait SECONDS. It ends when the
 * game quits or input ends.
 */
using System;
using System.Text;
using HotFix_Project;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Drives the game from text lines instead of an engine: every command ends by printing the Canvas
/// again, or an error followed by it.
/// </summary>
public static class Host
{
    // 1/32 s: whole seconds are whole frames, with no rounding in the timers.
    const float FrameTime = 1f / 32;

    /// <summary>
    /// Set through the Application.quitting handler registered in Start; Main checks it before
    /// reading each line, and Run checks it after each command.
    /// </summary>
    public static bool HasQuit { get; private set; }

    static void Main()
    {
        Console.WriteLine(Start());
        string line;
        // Stops when the game has quit or ReadLine returns null at the end of input.
        while (!HasQuit && (line = Console.ReadLine()) != null)
            Console.WriteLine(Run(line));
    }

    public static string Start()
    {
        HasQuit = false;
        // Application.Quit raises quitting, so HasQuit turns true inside whichever command made
        // the game quit.
        Application.quitting += () => HasQuit = true;
        GameFacade.Start();
        return Screen();
    }

    public static string Run(string line)
    {
        // RemoveEmptyEntries lets repeated spaces pass; an empty line gives zero words, so the
        // switch gets "" and falls to the usage text.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.Length > 0 ? words[0] : "")
            {
                case "click":
                    (Find(words[1]).GetComponent<Button>() ?? throw new ArgumentException(words[1] + " is no button")).onClick.Invoke();
                    break;
                case "drag":
                    var item = Find(words[1]).GetComponent<IDragHandler>();
                    // The same enabled-Behaviour test that Print uses for "[item]", so only listed
                    // items can be dragged.
                    if (!(item is Behaviour { enabled: true })) throw new ArgumentException(words[1] + " cannot be dragged");
                    // pointerEnter is the drop target, which Drag.OnEndDrag passes on as the
                    // object under the pointer.
                    var eventData = new PointerEventData { pointerEnter = Find(words[2]) };
                    // The pointer sits on the target, so OnDrag moves the item onto it.
                    eventData.position = eventData.pointerEnter.transform.position;
                    ((IBeginDragHandler)item).OnBeginDrag(eventData);
                    item.OnDrag(eventData);
                    ((IEndDragHandler)item).OnEndDrag(eventData);
                    break;
                case "wait":
                    // Rounded up to whole frames: "wait 1" runs 32 frames, "wait 0.05" gives 1.6
                    // and runs 2; zero or a negative value runs none, and an unparsable number
                    // ends in the error branch.
                    for (var frames = (int)Math.Ceiling(float.Parse(words[1]) / FrameTime); frames > 0; frames--)
                        Engine.Frame(FrameTime);
                    break;
                default:
                    return "commands: click PATH | drag PATH PATH | wait SECONDS";
            }
        }
        catch (Exception e) when (!(e is IndexOutOfRangeException))
        {
            return "error: " + e.Message + "\n" + Screen();
        }
        catch (IndexOutOfRangeException)
        {
            return "commands: click PATH | drag PATH PATH | wait SECONDS";
        }
        // Once the game has quit, no screen is printed.
        return HasQuit ? "(the game has quit)" : Screen();
    }

    /// <summary>
    /// Takes the slash paths that Screen prints after "[button]" and "[item]".
    /// </summary>
    static GameObject Find(string path) => GameObject.Find(path) ?? throw new ArgumentException("nothing shown at " + path);

    public static string Screen()
    {
        var screen = new StringBuilder();
        // Starts at the object named Canvas, under which UIMgr builds every panel.
        Print(GameObject.Find("Canvas").transform, "Canvas", screen);
        return screen.ToString();
    }

    static void Print(Transform node, string path, StringBuilder screen)
    {
        // An inactive node hides its whole subtree.
        if (!node.gameObject.activeSelf) return;
        if (node.GetComponent<Button>() != null) screen.AppendLine("[button] " + path);
        if (node.GetComponent<IDragHandler>() is Behaviour { enabled: true }) screen.AppendLine("[item] " + path);
        // Images are listed by sprite name, not by path.
        if (node.GetComponent<Image>()?.sprite is Sprite sprite) screen.AppendLine("[image] " + sprite.name);
        var text = node.GetComponent<Text>()?.text;
        if (!string.IsNullOrEmpty(text)) screen.AppendLine("  " + text);
        for (var i = 0; i < node.childCount; i++)
            Print(node.GetChild(i), path + "/" + node.GetChild(i).name, screen);
    }
}
