/*
 * Builds one body of each kind through BodyGeneratorImmediate from the fixed constants below, and
 * checks it with assertions that both the at-once and the over-frames tests share. The checks are
 * layered. AssertGiven covers the values and layer every generator takes, AssertColors covers the
 * colour arrays, and AssertHandlers covers the destruction, Roche, event and spin parts.
 * AssertSurface covers the mesh, materials and textures of cube-sphere bodies, and each
 * body-specific assertion calls the ones that apply. Expected assets are read through this test's
 * own Bootstrap.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using uk.co.brirodex.pocketuniverse;
using uk.co.brirodex.pocketuniverse.game.bodies;
using uk.co.brirodex.pocketuniverse.game.bodies.planets;
using uk.co.brirodex.pocketuniverse.resources;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    // Each test starts from a fresh scene: the scene's one object, with Bootstrap woken. The
    // bodies are built from the same values at once and over frames, and checked alike.
    public abstract class Scene {
        /// <summary>
        /// This is the expected layer of every body and of each of its direct children; it is only
        /// checked here, never set.
        /// </summary>
        protected const int BodyPoolLayer = 8;
        /// <summary>
        /// CreatedAt and Seed are passed to every builder and expected back unchanged on the body.
        /// </summary>
        protected const long CreatedAt = 1234;
        /// <summary>
        /// Mass 8 and Density 2 fix the meteor scale that AssertMeteor checks.
        /// </summary>
        protected const float Mass = 8;
        protected const float Density = 2;
        protected const int Seed = 42;

        /// <summary>
        /// An empty array, compared by reference only, so its contents never matter.
        /// </summary>
        protected static readonly ColorArray Ring = new ColorArray();
        protected static readonly ColorArray First = new ColorArray { Colors = new[] { new Color(1, 0, 0, 1) } };
        protected static readonly ColorArray Chosen = new ColorArray { Colors = new[] { new Color(0, 0, 1, 1) } };
        /// <summary>
        /// Colors holds First and then Chosen, and Chosen is passed as the chosen colour. Moons and
        /// planets are expected to hold Chosen, while gas giants and stars hold First, the first
        /// entry of Colors.
        /// </summary>
        protected static readonly ColorArray[] Colors = { First, Chosen };
        protected static readonly Color Cloud = new Color(0.9f, 0.9f, 0.9f, 1);

        /// <summary>
        /// Set once per test, since xUnit builds a new instance for each test.
        /// </summary>
        protected readonly Bootstrap Bootstrap;

        protected Scene() {
            // The Resources, Settings and Game that the tests read all come from this Bootstrap.
            Bootstrap = new GameObject("Bootstrap").AddComponent<Bootstrap>();
        }

        protected ResourcesContainer Resources { get { return Bootstrap.Resources; } }

        /// <summary>
        /// Lists only direct children, as the transform enumerates them, so the layer check in
        /// AssertGiven reaches one level down.
        /// </summary>
        protected static List<GameObject> Children(GameObject obj) {
            List<GameObject> children = new List<GameObject>();
            foreach (Transform child in obj.transform) {
                children.Add(child.gameObject);
            }
            return children;
        }

        // The values given to every generator, and the layer on the body and its children.
        protected static void AssertGiven(SimpleBody body, string name, SimpleBody.BodyType type, SimpleBody.BodySubType subType) {
            // Each tuple is compared element by element, so a failure prints every field of the
            // group at once.
            Assert.Equal((name, type, subType, CreatedAt, true, Seed), (body.Name, body.Type, body.SubType, body.CreatedAt, body.IsLaunched, body.Seed));
            // Each group is a modifier flag, an edit flag and the value, all fixed by the
            // positional arguments of the builder calls.
            Assert.Equal((true, false, Mass), (body.MassModifierEnabled, body.MassEditModifierEnabled, body.Mass));
            Assert.Equal((false, true, Density), (body.DensityModifierEnabled, body.DensityEditModifierEnabled, body.Density));
            Assert.Equal((true, false, true), (body.PositionLockedModifierEnabled, body.PositionLockedEditModifierEnabled, body.IsPositionLocked));
            Assert.Equal((false, true, 3f), (body.SpinSpeedModifierEnabled, body.SpinSpeedEditModifierEnabled, body.SpinSpeed));
            Assert.Equal((true, false, 4f), (body.SpinAngleModifierEnabled, body.SpinAngleEditModifierEnabled, body.SpinAngle));
            Assert.Equal((false, true), (body.RingColorModifierEnabled, body.RingColorEditModifierEnabled));
            // Same instance: the ring colour array is kept, not copied.
            Assert.Same(Ring, body.RingColor);
            // Assert.All passes on a body with no children, so the body's own layer is checked on
            // its own below.
            Assert.All(Children(body.gameObject), child => Assert.Equal(BodyPoolLayer, child.layer));
            Assert.Equal(BodyPoolLayer, body.gameObject.layer);
        }

        protected static void AssertColors(SimpleBody body, ColorArray color) {
            Assert.Equal((true, false), (body.ColorModifierEnabled, body.ColorEditModifierEnabled));
            // Both arrays are expected to be stored by reference, so a copy fails even when its
            // contents are equal.
            Assert.Same(Colors, body.Colors);
            Assert.Same(color, body.Color);
        }

        // The destruction particles are the body's child; the Roche handler stands apart.
        protected static void AssertHandlers(SimpleBody body) {
            // The handler must be a component on the body itself, and the very one that
            // DestructionHandler returns.
            StandardDestructionHandler handler = body.GetComponent<StandardDestructionHandler>();
            Assert.Same(handler, body.DestructionHandler);
            Assert.Same(body, handler.Body);
            Assert.Same(body.transform, handler.DestructionParticles.transform.parent);
            Assert.Null(handler.RocheLimitHandler.transform.parent);
            Assert.Same(body, body.EventHandler.Body);
            // Spin must be the BodySpin component on the body, not a separate object.
            Assert.Same(body.GetComponent<BodySpin>(), body.Spin);
        }

        protected static SimpleBody Meteor(SimpleBody.BodySubType subType) {
            // A meteor takes no colours or temperature, so this call ends after the ring arguments
            // and Seed.
            return BodyGeneratorImmediate.GenerateMeteor(CreatedAt, true, "Rock", SimpleBody.BodyType.Meteor, subType,
                true, Mass, false, false, Density, true, true, true, false, false, 3, true, true, 4, false, false, Ring,
                true, Seed);
        }

        protected void AssertMeteor(SimpleBody body, SimpleBody.BodySubType subType, string model) {
            Assert.IsType<MeteorBody>(body);
            // The name is the model's plus Unity's (Clone) suffix, not the body name Rock, unlike
            // the Type: Name form of the other bodies.
            Assert.Equal(model + "(Clone)", body.gameObject.name);
            AssertGiven(body, "Rock", SimpleBody.BodyType.Meteor, subType);
            AssertHandlers(body);
            Assert.Same(body.GetComponent<MeteorAppearanceController>(), body.AppearanceController);
            // 2·∛(3·8 / (4π·2))
            Assert.Equal(1.9695f, body.transform.localScale.x, 3);
            // The scale traced: 24/(8π) ≈ 0.9549, its cube root ≈ 0.9847, and doubled that is ≈
            // 1.9695. z must equal x, and y is left unchecked.
            Assert.Equal(body.transform.localScale.x, body.transform.localScale.z);
        }

        protected static SimpleBody Moon() {
            return BodyGeneratorImmediate.GenerateMoon(CreatedAt, true, "Luna", SimpleBody.BodyType.Moon,
                SimpleBody.BodySubType.Rocky, true, Mass, false, false, Density, true, true, true, false, false, 3, true,
                true, 4, false, false, Ring, true, Colors, Chosen, true, false, 0.3f, 0.6f, Cloud, Color.white,
                Color.white, 290, 1, 1, Seed);
        }

        protected void AssertMoon(SimpleBody body) {
            AssertGiven(body, "Luna", SimpleBody.BodyType.Moon, SimpleBody.BodySubType.Rocky);
            AssertColors(body, Chosen);
            AssertHandlers(body);
            Assert.Equal("Moon: Luna", body.gameObject.name);
            // A moon takes two materials and the Moon texture set, although its subtype is Rocky.
            Material[] materials = AssertSurface(body, 2);
            Assert.Same(Resources.Textures.Moon[0], materials[0].GetTexture("_SecondaryTex"));
            PlanetAppearanceController appearance = Assert.IsType<PlanetAppearanceController>(body.AppearanceController);
            // These are the values passed in Moon: sea level 0.3, atmosphere 0.6, the cloud colour
            // and temperature 290.
            Assert.Equal((0.3f, 0.6f, Cloud, 290f), (appearance.SeaLevel, appearance.AtmosphereThickness, appearance.CloudColor, body.Temperature));
            Assert.Same(Chosen, appearance.ColorArray);
        }

        protected static SimpleBody Planet(bool atmosphere, SimpleBody.BodySubType subType) {
            return BodyGeneratorImmediate.GeneratePlanet(CreatedAt, true, "Kepler", atmosphere, SimpleBody.BodyType.Planet,
                subType, true, Mass, false, false, Density, true, true, true, false, false, 3, true, true, 4, false, false,
                Ring, true, Colors, Chosen, true, false, 0.3f, 0.6f, Cloud, Color.white, Color.white, 290, 1, 1, Seed);
        }

        /// <summary>
        /// The secondary texture is passed in because it depends on the subtype's set, and
        /// materialCount is 2 with an atmosphere and 1 without.
        /// </summary>
        protected void AssertPlanet(SimpleBody body, SimpleBody.BodySubType subType, int materialCount, Texture2D secondary) {
            AssertGiven(body, "Kepler", SimpleBody.BodyType.Planet, subType);
            AssertColors(body, Chosen);
            AssertHandlers(body);
            Assert.Equal("Planet: Kepler", body.gameObject.name);
            Assert.Same(secondary, AssertSurface(body, materialCount)[0].GetTexture("_SecondaryTex"));
            // A cast, not IsType, so a type derived from PlanetAppearanceController is also
            // accepted here.
            Assert.Same(Chosen, ((PlanetAppearanceController)body.AppearanceController).ColorArray);
        }

        // The cube sphere with a copy of the planet material under the active planet shader, and
        // a copy of the atmosphere material when there are two.
        private Material[] AssertSurface(SimpleBody body, int materialCount) {
            // The mesh must be the shared CubeSphere instance itself.
            Assert.Same(Resources.Meshes.CubeSphere, body.GetComponent<MeshFilter>().mesh);
            Material[] materials = body.GetComponent<MeshRenderer>().materials;
            Assert.Equal(materialCount, materials.Length);
            // NotSame, yet with the active planet shader: the body holds its own copy of the
            // planet material rather than the shared asset.
            Assert.NotSame(Resources.Materials.Planet, materials[0]);
            Assert.Same(Resources.Materials.ActivePlanetShader, materials[0].shader);
            if (materialCount == 2) {
                Assert.NotSame(Resources.Materials.Atmosphere, materials[1]);
                Assert.Same(Resources.Materials.Atmosphere.shader, materials[1].shader);
            }
            // Only this texture's size is checked, 1 wide and 512 tall.
            Texture2D main = materials[0].GetTexture("_MainTex");
            Assert.Equal((1, 512), (main.width, main.height));
            Assert.Same(Resources.Textures.Detail[0], materials[0].GetTexture("_DetailTex"));
            Assert.Equal(BodyTexturer.CoordinateMapping.CubeSphereMapped, body.GetComponent<BodyTexturer>().Mapping);
            // Spun about its own, tilted axis, built at once or over frames.
            Assert.Equal(Space.Self, body.Spin.RotationSpace);
            return materials;
        }

        protected static SimpleBody GasGiant(SimpleBody.BodySubType subType) {
            // Unlike Moon and Planet, this call ends with the layer count 5, turbulence 0.7 and
            // 0.8, and temperature 150, as AssertGasGiant expects.
            return BodyGeneratorImmediate.GenerateGasGiant(CreatedAt, true, "Jove", SimpleBody.BodyType.GasGiant, subType,
                true, Mass, false, false, Density, true, true, true, false, false, 3, true, true, 4, false, false, Ring,
                true, Colors, Chosen, true, false, true, 5, false, 0.7f, 0.8f, 150, Seed);
        }

        /// <summary>
        /// surface names the material whose shader the first slot must use, GasGiant normally and
        /// ExtraBodyGasGiant for Special; only the shaders are compared.
        /// </summary>
        protected void AssertGasGiant(SimpleBody body, SimpleBody.BodySubType subType, Material surface) {
            AssertGiven(body, "Jove", SimpleBody.BodyType.GasGiant, subType);
            AssertColors(body, First);
            AssertHandlers(body);
            Assert.Equal("Gas Giant: Jove", body.gameObject.name);
            GasGiantBody gasGiant = Assert.IsType<GasGiantBody>(body);
            Assert.Equal((5, true, false, 150f), (gasGiant.Layers, gasGiant.LayersModifierEnabled, gasGiant.LayersEditModifierEnabled, body.Temperature));
            Material[] materials = body.GetComponent<MeshRenderer>().materials;
            Assert.Equal(2, materials.Length);
            Assert.Same(surface.shader, materials[0].shader);
            Assert.Same(Resources.Materials.Atmosphere.shader, materials[1].shader);
            // A gas giant uses the SimpleSphere mesh and its mapping, not the cube sphere of
            // planets and moons.
            Assert.Same(Resources.Meshes.SimpleSphere, body.GetComponent<MeshFilter>().mesh);
            Assert.Equal(BodyTexturer.CoordinateMapping.SimpleSphereMapped, body.GetComponent<BodyTexturer>().Mapping);
            Assert.Same(Resources.Textures.GasGiant[0], materials[0].GetTexture("_SecondaryTex"));
            // Only the main texture's height is checked here, not its width.
            Assert.Equal(512, materials[0].GetTexture("_MainTex").height);
            GasGiantAppearanceController appearance = Assert.IsType<GasGiantAppearanceController>(body.AppearanceController);
            Assert.Same(First, appearance.ColorArray);
            Assert.Equal((0.7f, 0.8f), (appearance.Turbulence, appearance.TurbulenceSpeed));
        }

        protected static SimpleBody Star(SimpleBody.BodyType type) {
            // The type varies: overlay tests build a BlackHole with it, while AssertStar expects
            // BodyType.Star.
            return BodyGeneratorImmediate.GenerateStar(CreatedAt, true, "Sol", type, SimpleBody.BodySubType.Special,
                true, Mass, false, false, Density, true, true, true, false, false, 3, true, true, 4, false, false, Ring,
                true, Colors, Chosen, true, false, true, 0.5f, false, false, 5800, true, Seed);
        }

        protected void AssertStar(SimpleBody body) {
            AssertGiven(body, "Sol", SimpleBody.BodyType.Star, SimpleBody.BodySubType.Special);
            AssertColors(body, First);
            Assert.Equal("Star: Sol", body.gameObject.name);
            StarBody star = Assert.IsType<StarBody>(body);
            // Temperature 5800 and light intensity 0.5 are as passed in Star, each with its own
            // modifier and edit flags.
            Assert.Equal((5800f, false, true), (star.Temperature, star.TemperatureModifierEnabled, star.TemperatureEditModifierEnabled));
            Assert.Equal((0.5f, true, false), (star.LightIntensityModifier, star.LightIntensityModifierEnabled, star.LightIntensityEditModifierEnabled));

            // The particles are the clone's own children, not the model's.
            StarAppearanceController appearance = body.GetComponent<StarAppearanceController>();
            StandardDestructionHandler handler = body.DestructionHandler;
            // The appearance and the handlers must point at the same particle objects, and both
            // particle objects must be parented to the body.
            Assert.Same(appearance.DestructionParticles, handler.DestructionParticles);
            Assert.Same(appearance.RocheParticles, handler.RocheLimitHandler.RocheParticles);
            Assert.Same(body.transform, appearance.DestructionParticles.transform.parent);
            Assert.Same(body.transform, appearance.RocheParticles.transform.parent);
            Assert.Same(body, handler.RocheLimitHandler.Body);
            AssertHandlers(body);

            // The Goldilocks zone starts hidden, yet it is already tied to this body and parented
            // under it.
            Assert.False(appearance.GoldilocksZone.gameObject.activeSelf);
            Assert.Same(body, appearance.GoldilocksZone.Body);
            Assert.Same(body.transform, appearance.GoldilocksZone.transform.parent);
            // The star's colour is the one colour of First, red (1, 0, 0, 1).
            Assert.Equal(First.Colors[0], appearance.Color);
        }
    }
}
