using System;
using System.Linq;
using Vuforia;

// Plays the host: "tap" presses the on-screen button, a status name is what the camera reports.
PlanetScene scene = new PlanetScene();
string[] statuses = Enum.GetNames<TrackableBehaviour.Status>();
Console.WriteLine(scene);
for (string line; (line = Console.ReadLine()) != null;)
{
    line = line.Trim();
    if (line == "tap")
    {
        if (!scene.Tap())
            Console.WriteLine("the button is hidden: tap refused");
    }
    else if (statuses.Contains(line))
        scene.Target.SetStatus(Enum.Parse<TrackableBehaviour.Status>(line));
    else
        Console.WriteLine("type tap or a status: " + string.Join(", ", statuses));
    Console.WriteLine(scene);
}
