// The start: plays Unity's part for the scripts. It builds the scene, then reads taps from standard
// input, one a line, and plays one second of frames after each, until the input ends or the app quits.
//   Component.Method      a button wired to that public method, e.g. LoadNulis.OnClick
//   type <field> <text>   the user types into that InputField
//   tap <object>          a pointer click on that object
//   show                  what each object shows
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        bool quit = false;
        // Application.Quit only raises this event, so the loop ends after the line that quit and
        // its frames have run.
        Application.quitting += () => quit = true;
        Scene.Build();
        // One second is played before the first line, so every script's Start and first frames
        // have run before any tap.
        PlayerLoop.Play(1);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line.Trim());
                // Each line is followed by one second of frames, so a wait of up to a second that
                // a tap starts has finished before the next line is read.
                PlayerLoop.Play(1);
            }
            catch (Exception e)
            {
                // As Unity's console, the exception is logged and the app goes on.
                Debug.Log((e.InnerException ?? e).ToString());
            }
        }
    }

    static void Run(string line)
    {
        // Split into at most three words, so typed text keeps its spaces: "type InputDigit2 Hari
        // Raya" gives "type", "InputDigit2", "Hari Raya".
        string[] words = line.Split(' ', 3);
        GameObject target = null;
        if (line == "show")
        {
            Show();
        }
        else if (words[0] != "type" && words[0] != "tap")
        {
            Call(line);
        }
        else if (words.Length < 2 || !Scene.objects.TryGetValue(words[1], out target))
        {
            Debug.Log("No such object: " + line);
        }
        else if (words[0] == "type")
        {
            // "type <field>" with no text empties the field.
            target.GetComponent<InputField>().text = words.Length > 2 ? words[2] : "";
        }
        else
        {
            // Every click handler on the object gets the tap, in the order the components were
            // added.
            foreach (IPointerClickHandler handler in target.GetComponents<IPointerClickHandler>())
            {
                handler.OnPointerClick(new PointerEventData());
            }
        }
    }

    static void Call(string line)
    {
        string[] parts = line.Split('.');
        Component component = null;
        foreach (GameObject each in Scene.objects.Values)
        {
            // The first object that has a component of that type name wins; later ones are never
            // called.
            component = component ?? each.GetComponent(parts[0]);
        }
        // Only public methods that take no arguments can be called; a line with more than one dot
        // is reported as not found.
        MethodInfo method = component == null || parts.Length != 2 ? null : component.GetType().GetMethod(parts[1], Type.EmptyTypes);
        if (method == null)
        {
            Debug.Log("No such component and method: " + line);
        }
        else
        {
            // An exception thrown inside the method arrives wrapped by reflection, which is why
            // Main logs the inner exception.
            method.Invoke(component, null);
        }
    }

    static void Show()
    {
        foreach (GameObject each in Scene.objects.Values)
        {
            string shown = each.name + (each.activeSelf ? ": shown" : ": hidden");
            foreach (Component component in each.GetComponents<Component>())
            {
                if (component is Renderer renderer)
                {
                    shown += ", colour " + renderer.material.color;
                }
                else if (component is TextMesh mesh)
                {
                    shown += ", 3D text \"" + mesh.text + "\" " + mesh.color + " font " + (mesh.font == null ? "none" : mesh.font.name);
                }
                else if (component is InputField field)
                {
                    shown += ", field \"" + field.text + "\"";
                }
                else if (component is Text text)
                {
                    shown += ", text \"" + text.text + "\" " + text.color;
                }
            }
            Console.WriteLine(shown);
        }
    }
}
