/*
 * Starts each body kind through BodyGenerator's async methods with the arguments Scene passes to
 * the at-once builders, plus a callback, and then steps EngineLoop one frame at a time. Receive
 * stores the delivered body in arrived. ArrivesAtTheEndOfFrame fails if the body lands a frame
 * early or late, and otherwise hands it to the Scene assertion the at-once tests use. The expected
 * frame differs by kind: six for a meteor, nine for a star, twenty-one for a moon or gas giant,
 * and twenty-three for a planet.
 */
using UnityEngine;
using Xunit;
using uk.co.brirodex.pocketuniverse.game.bodies;
using SubType = uk.co.brirodex.pocketuniverse.game.bodies.SimpleBody.BodySubType;

namespace Tests {
    // The same values as the bodies built at once, built over frames.
    public class BodyGeneratorTests : Scene {
        /// <summary>
        /// Null until Receive runs. xUnit builds a new instance for each test, so no body carries
        /// over from another test.
        /// </summary>
        private SimpleBody arrived;

        private void Receive(SimpleBody body) {
            arrived = body;
        }

        // The call has returned with no body; the body arrives at the end of the given frame, and
        // not before.
        private SimpleBody ArrivesAtTheEndOfFrame(int frame) {
            // Trace for frame 6: null is checked now, again after runs 1 to 5 in the loop, and the
            // body must be present after run 6.
            Assert.Null(arrived);
            for (int i = 1; i < frame; i++) {
                EngineLoop.RunFrame();
                Assert.Null(arrived);
            }
            EngineLoop.RunFrame();
            Assert.NotNull(arrived);
            return arrived;
        }

        // The planet of the built-at-once tests, built over frames.
        private void PlanetAsync(bool atmosphere, SubType subType) {
            // Matches Scene.Planet's arguments one for one, with Receive added last, so
            // AssertPlanet can hold for both ways of building.
            BodyGenerator.GeneratePlanetAsync(CreatedAt, true, "Kepler", atmosphere, SimpleBody.BodyType.Planet, subType,
                true, Mass, false, false, Density, true, true, true, false, false, 3, true, true, 4, false, false, Ring,
                true, Colors, Chosen, true, false, 0.3f, 0.6f, Cloud, Color.white, Color.white, 290, 1, 1, Seed, Receive);
        }

        [Fact]
        public void MeteorArrivesAtTheEndOfFrameSix() {
            BodyGenerator.GenerateMeteorAsync(CreatedAt, true, "Rock", SimpleBody.BodyType.Meteor, SubType.RockMeteor,
                true, Mass, false, false, Density, true, true, true, false, false, 3, true, true, 4, false, false, Ring,
                true, Seed, Receive);

            // The name Rock Meteor(Clone) comes from the model, as in the at-once meteor test.
            AssertMeteor(ArrivesAtTheEndOfFrame(6), SubType.RockMeteor, "Rock Meteor");
        }

        [Fact]
        public void MoonArrivesAtTheEndOfFrameTwentyOne() {
            BodyGenerator.GenerateMoonAsync(CreatedAt, true, "Luna", SimpleBody.BodyType.Moon, SubType.Rocky, true, Mass,
                false, false, Density, true, true, true, false, false, 3, true, true, 4, false, false, Ring, true, Colors,
                Chosen, true, false, 0.3f, 0.6f, Cloud, Color.white, Color.white, 290, 1, 1, Seed, Receive);

            AssertMoon(ArrivesAtTheEndOfFrame(21));
        }

        [Fact]
        public void PlanetArrivesAtTheEndOfFrameTwentyThree() {
            PlanetAsync(true, SubType.Desert);

            AssertPlanet(ArrivesAtTheEndOfFrame(23), SubType.Desert, 2, Resources.Textures.Desert[0]);
        }

        [Fact]
        public void PlanetOfASubTypeOutsideTheNineGetsTheTerrestrialSet() {
            PlanetAsync(false, SubType.Special);

            // Over frames, Special falls back to the Terrestrial set where the at-once lookup
            // gives null; with no atmosphere there is one material.
            AssertPlanet(ArrivesAtTheEndOfFrame(23), SubType.Special, 1, Resources.Textures.Terrestrial[0]);
        }

        // A moon started in the same frame seeds the shared source after the planet has; the
        // planet still picks its texture by its own seed, as when built at once.
        [Fact]
        public void PlanetBuiltBesideAMoonPicksItsTextureByItsOwnSeed() {
            // Eight distinct textures make the seed's pick observable, since with a single texture
            // every seed would give the same result.
            Resources.Textures.Desert = new Texture2D[8];
            for (int i = 0; i < 8; i++) {
                Resources.Textures.Desert[i] = new Texture2D(1, 1);
            }
            // The at-once planet with Seed fixes which of the eight textures the pick must land
            // on.
            Texture2D own = Planet(true, SubType.Desert).GetComponent<MeshRenderer>().materials[0].GetTexture("_SecondaryTex");

            PlanetAsync(true, SubType.Desert);
            // The moon uses seed 7 and a callback that discards it, so arrived only ever holds the
            // planet. The moon, due at frame 21, therefore cannot break the null checks before the
            // planet's frame 23.
            BodyGenerator.GenerateMoonAsync(CreatedAt, true, "Luna", SimpleBody.BodyType.Moon, SubType.Rocky, true, Mass,
                false, false, Density, true, true, true, false, false, 3, true, true, 4, false, false, Ring, true, Colors,
                Chosen, true, false, 0.3f, 0.6f, Cloud, Color.white, Color.white, 290, 1, 1, 7, delegate { });

            AssertPlanet(ArrivesAtTheEndOfFrame(23), SubType.Desert, 2, own);
        }

        [Fact]
        public void GasGiantArrivesAtTheEndOfFrameTwentyOne() {
            BodyGenerator.GenerateGasGiantAsync(CreatedAt, true, "Jove", SimpleBody.BodyType.GasGiant, SubType.Special,
                true, Mass, false, false, Density, true, true, true, false, false, 3, true, true, 4, false, false, Ring,
                true, Colors, Chosen, true, false, true, 5, false, 0.7f, 0.8f, 150, Seed, Receive);

            // Built over frames, the Special gas giant also takes the ExtraBodyGasGiant shader.
            AssertGasGiant(ArrivesAtTheEndOfFrame(21), SubType.Special, Resources.Materials.ExtraBodyGasGiant);
        }

        [Fact]
        public void StarArrivesAtTheEndOfFrameNine() {
            BodyGenerator.GenerateStarAsync(CreatedAt, true, "Sol", SimpleBody.BodyType.Star, SubType.Special, true, Mass,
                false, false, Density, true, true, true, false, false, 3, true, true, 4, false, false, Ring, true, Colors,
                Chosen, true, false, true, 0.5f, false, false, 5800, true, Seed, Receive);

            AssertStar(ArrivesAtTheEndOfFrame(9));
        }
    }
}
