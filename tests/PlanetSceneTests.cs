/*
 * Tests the two planet scripts from outside through PlanetScene: each test sets the tracking
 * status, taps the button and compares the names Which returns for active, rendered or colliding
 * objects against the expected ones.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Status = Vuforia.TrackableBehaviour.Status;

public class PlanetSceneTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test starts from a freshly built
    /// and started scene.
    /// </summary>
    readonly PlanetScene scene = new PlanetScene();

    string Active(GameObject[] objects) => scene.Which(o => o.activeSelf, objects);

    string On(Func<GameObject, bool> on) => scene.Which(on, scene.Planets);

    [Fact]
    public void TapsCycleThePlanetsEachWithItsText()
    {
        // Before any tap only Mars is active and no text shows, so the first tap's Merkur follows
        // Mars in the cycle.
        Assert.Equal("Mars", Active(scene.Planets));
        Assert.Equal("none", Active(scene.Texts));
        scene.Target.SetStatus(Status.TRACKED);
        // Five taps wrap around: Mars is followed by Merkur again, and each time only the text of
        // the current planet is shown.
        foreach (string planet in new[] { "Merkur", "Venus", "Erde", "Mars", "Merkur" })
        {
            Assert.True(scene.Tap());
            Assert.Equal(planet, Active(scene.Planets));
            Assert.Equal(planet, Active(scene.Texts));
        }
    }

    [Fact]
    public void FoundShowsButtonAndEveryPlanetAndHidesTextsKeepingTheCycle()
    {
        // One tap makes Merkur current; losing the target and then switching every renderer and
        // collider off prepares the state the found case must restore.
        scene.Target.SetStatus(Status.TRACKED);
        scene.Tap();
        scene.Target.SetStatus(Status.NO_POSE);
        foreach (GameObject planet in scene.Planets)
            planet.GetComponent<Renderer>().enabled = planet.GetComponent<Collider>().enabled = false;

        scene.Target.SetStatus(Status.TRACKED);

        Assert.True(scene.ScreenButton.activeSelf);
        Assert.Equal("Merkur Venus Erde Mars", On(o => o.GetComponent<Renderer>().enabled));
        Assert.Equal("Merkur Venus Erde Mars", On(o => o.GetComponent<Collider>().enabled));
        Assert.Equal("none", Active(scene.Texts));
        // The tap after refinding moves on to Venus, so the place in the cycle survived the loss.
        scene.Tap();
        Assert.Equal("Venus", Active(scene.Planets));
    }

    [Fact]
    public void LostTurnsTheActivePlanetOffHidesButtonAndLogs()
    {
        scene.Target.SetStatus(Status.TRACKED);
        // The tap makes Merkur current, so the loss below turns off only Merkur's renderer and
        // collider.
        scene.Tap();
        StringWriter log = new StringWriter();
        // Debug.Log writes to standard output, so redirecting Console captures the single line
        // that the loss logs.
        Console.SetOut(log);

        scene.Target.SetStatus(Status.NO_POSE);

        Assert.False(scene.ScreenButton.activeSelf);
        Assert.Equal("Venus Erde Mars", On(o => o.GetComponent<Renderer>().enabled));
        Assert.Equal("Venus Erde Mars", On(o => o.GetComponent<Collider>().enabled));
        Assert.Equal("Trackable Planeten lost", log.ToString().Trim());
    }

    [Theory]
    [InlineData(Status.DETECTED, true)]
    [InlineData(Status.EXTENDED_TRACKED, true)]
    [InlineData(Status.NO_POSE, false)]
    public void StatusCountsAsFoundOrLost(Status status, bool found)
    {
        // For the lost case the target is tracked first, so NO_POSE comes as a change from a found
        // state in which the button was shown.
        if (!found)
            scene.Target.SetStatus(Status.TRACKED);
        scene.Target.SetStatus(status);
        Assert.Equal(found, scene.ScreenButton.activeSelf);
    }
}
