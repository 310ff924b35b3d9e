/*
 * Assembles in code a target object carrying a TrackableBehaviour and the two planet scripts, four
 * planet objects under it, four text objects and a button, then hands these to the scripts and
 * runs their Start methods. After that the scene is driven from outside: SetStatus on Target
 * reports what the camera sees, Tap presses the button, and Which and ToString read back which
 * objects are active or enabled.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

/// <summary>
/// Builds in code what the Unity scene would hold and starts the scripts as the engine does.
/// </summary>
public class PlanetScene
{
    /// <summary>
    /// Order matters: Names[i] labels Planets[i] and Texts[i], and Which relies on that pairing.
    /// </summary>
    public static readonly string[] Names = { "Merkur", "Venus", "Erde", "Mars" };
    public readonly TrackableBehaviour Target;
    public readonly GameObject ScreenButton;
    public readonly GameObject[] Planets;
    public readonly GameObject[] Texts;

    public PlanetScene()
    {
        GameObject imageTarget = new GameObject("ImageTarget");
        Target = imageTarget.AddComponent<TrackableBehaviour>();
        Target.TrackableName = "Planeten";
        TrackerBehaviorChangePictures tracker = imageTarget.AddComponent<TrackerBehaviorChangePictures>();
        SkipGest_Planeten skip = imageTarget.AddComponent<SkipGest_Planeten>();

        Planets = Names.Select(name =>
        {
            // Being children of the target, planets are reached by GetComponentsInChildren called
            // from it, so their Renderer and Collider are found there.
            GameObject planet = new GameObject("Planet" + name, imageTarget);
            planet.AddComponent<Renderer>();
            planet.AddComponent<Collider>();
            return planet;
        }).ToArray();
        // Texts and the button have no parent, so nothing searched from the target reaches them.
        Texts = Names.Select(name => new GameObject("textPlanet" + name)).ToArray();
        ScreenButton = new GameObject("SkipPlanetsButton");

        // The skip script gets the Button component and all planets, the tracker script gets the
        // button object, and both get the same four texts.
        skip.SkipPlanetsButton = ScreenButton.AddComponent<Button>();
        tracker.screenButton = ScreenButton;
        (skip.PlanetMerkur, skip.PlanetVenus, skip.PlanetErde, skip.PlanetMars) = (Planets[0], Planets[1], Planets[2], Planets[3]);
        (skip.textPlanetMerkur, skip.textPlanetVenus, skip.textPlanetErde, skip.textPlanetMars) = (Texts[0], Texts[1], Texts[2], Texts[3]);
        (tracker.textPlanetMerkur, tracker.textPlanetVenus, tracker.textPlanetErde, tracker.textPlanetMars) = (Texts[0], Texts[1], Texts[2], Texts[3]);

        // Both Start calls come after every field above is set, as in Unity, where Start runs
        // after a scene's fields are filled in; tracker starts before skip.
        Start(tracker);
        Start(skip);
    }

    /// <summary>
    /// Looks up a non-public instance method named Start and calls it with no arguments, as the
    /// engine would once the object is ready.
    /// </summary>
    static void Start(MonoBehaviour script) =>
        script.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);

    /// <summary>Presses the button as a finger on the screen would: only while it is shown.</summary>
    public bool Tap()
    {
        // A hidden button refuses the tap, its listeners do not run and the caller gets false.
        if (!ScreenButton.activeSelf)
            return false;
        ScreenButton.GetComponent<Button>().onClick.Invoke();
        return true;
    }

    /// <summary>The names of the planets for which <paramref name="on"/> holds, or "none".</summary>
    public string Which(Func<GameObject, bool> on, GameObject[] objects)
    {
        // The index overload pairs Names[i] with objects[i]; if only objects[1] and objects[3]
        // satisfy on, the result is "Venus Mars".
        string[] names = Names.Where((name, i) => on(objects[i])).ToArray();
        return names.Length > 0 ? string.Join(" ", names) : "none";
    }

    /// <summary>
    /// Gives one status line, such as "button shown; active: Merkur; renderers on: Merkur Venus
    /// Erde Mars; text: Merkur".
    /// </summary>
    public override string ToString() =>
        $"button {(ScreenButton.activeSelf ? "shown" : "hidden")}; active: {Which(o => o.activeSelf, Planets)}; " +
        $"renderers on: {Which(o => o.GetComponent<Renderer>().enabled, Planets)}; text: {Which(o => o.activeSelf, Texts)}";
}
