// Stands in for the engine's part, which loads the scene whose one object carries Bootstrap, and
// for a caller's part, which builds bodies and reads them.
using UnityEngine;
using uk.co.brirodex.pocketuniverse;
using uk.co.brirodex.pocketuniverse.game;
using uk.co.brirodex.pocketuniverse.game.bodies;

namespace Example {
    /// <summary>
    /// Everything runs on the calling thread, and frames advance only when this code calls
    /// EngineLoop.RunFrame.
    /// </summary>
    public static class Program {
        public static void Main(string[] args) {
            // AddComponent runs Bootstrap.Awake at once, so the instance, resources, settings,
            // Game and Camera exist before the lines below use them.
            new GameObject("Bootstrap").AddComponent<Bootstrap>();

            // The first argument names the planet and the second the star, and each one left out
            // falls back to its default. A single argument "X" gives planet "X" and star "Sol".
            string planetName = args.Length > 0 ? args[0] : "Kepler";
            string starName = args.Length > 1 ? args[1] : "Sol";
            // Each ColorArray holds one colour. Blue serves the planet and the moon both as their
            // colour list and as their colour.
            ColorArray blue = new ColorArray { Colors = new[] { new Color(0.2f, 0.4f, 1, 1) } };
            ColorArray yellow = new ColorArray { Colors = new[] { new Color(1, 0.9f, 0.4f, 1) } };

            // The arguments are positional, so one put in the wrong slot still compiles when its
            // type fits.
            SimpleBody planet = BodyGeneratorImmediate.GeneratePlanet(System.DateTime.Now.Ticks, false, planetName, true,
                SimpleBody.BodyType.Planet, SimpleBody.BodySubType.Terra, true, 1, true, true, 1, true, true, false, true,
                true, 1, true, true, 0, true, true, null, true, new[] { blue }, blue, true, true, 0.5f, 1, Color.white,
                Color.white, Color.white, 288, 1, 1, 7);
            SimpleBody star = BodyGeneratorImmediate.GenerateStar(System.DateTime.Now.Ticks, false, starName, SimpleBody.BodyType.Star,
                SimpleBody.BodySubType.Special, true, 100, true, true, 1, true, true, true, true, true, 1, true, true, 0, true,
                true, null, true, new[] { yellow }, yellow, true, true, true, 1, true, true, 5800, true, 11);
            Print(planet);
            Print(star);

            // The moon is built over frames: the engine runs them until the callback brings it.
            SimpleBody moon = null;
            // The last argument is an anonymous delegate that captures the local moon, and the
            // loop below polls that local.
            BodyGenerator.GenerateMoonAsync(System.DateTime.Now.Ticks, false, planetName + " I", SimpleBody.BodyType.Moon,
                SimpleBody.BodySubType.Rocky, true, 0.1f, true, true, 1, true, true, false, true, true, 1, true, true, 0,
                true, true, null, true, new[] { blue }, blue, true, true, 0, 0.1f, Color.white, Color.white, Color.white,
                200, 1, 1, 13, delegate(SimpleBody body) { moon = body; });
            int frame = 0;
            while (moon == null) {
                EngineLoop.RunFrame();
                frame++;
            }
            Print(moon);
            // frame counts the RunFrame calls, so 1 means the callback ran during the first frame.
            System.Console.WriteLine($"arrived at the end of frame {frame}");

            // Whoever receives a body shows its label; the labels turn to the camera each frame.
            Bootstrap.GetInstance().Game.Camera.transform.position = new Vector3(0, 0, -100);
            foreach (SimpleBody body in new[] { planet, star, moon }) {
                body.GetComponent<BodyNameOverlay>().Initialize();
            }
            // One frame runs after every Initialize, so the labels below show their state after a
            // single frame.
            EngineLoop.RunFrame();
            foreach (SimpleBody body in new[] { planet, star, moon }) {
                TextMesh label = body.GetComponent<BodyNameOverlay>().Name;
                // activeSelf reads only the label's own flag, so a label under an inactive parent
                // still prints as shown.
                System.Console.WriteLine($"label {label.text}: {(label.gameObject.activeSelf ? "shown" : "hidden")}, " +
                    $"scale {label.transform.localScale}");
            }
        }

        /// <summary>
        /// A body without a MeshRenderer prints 0 materials instead of failing on the null
        /// renderer.
        /// </summary>
        private static void Print(SimpleBody body) {
            MeshRenderer renderer = body.GetComponent<MeshRenderer>();
            System.Console.WriteLine($"{body.gameObject.name}: layer {body.gameObject.layer}, scale {body.transform.localScale}, " +
                $"{(renderer == null ? 0 : renderer.materials.Length)} materials");
        }
    }
}
