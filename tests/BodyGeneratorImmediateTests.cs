/*
 * Checks bodies built at once by BodyGeneratorImmediate. Each body comes from a Scene builder
 * using the shared constants and is checked by the matching Scene assertion, the same one the
 * over-frames tests use. Two tests look at the subtype-to-texture-set lookup that both generators
 * expose, which must return the very array held in Resources.Textures. The terrestrial planet
 * alone is built without arguments and is then found in the scene by its object name.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using uk.co.brirodex.pocketuniverse.game.bodies;
using uk.co.brirodex.pocketuniverse.game.bodies.planets;
using SubType = uk.co.brirodex.pocketuniverse.game.bodies.SimpleBody.BodySubType;

namespace Tests {
    public class BodyGeneratorImmediateTests : Scene {
        [Fact]
        public void MeteorIsARockModelCloneScaledFromMassAndDensity() {
            SimpleBody meteor = Meteor(SubType.RockMeteor);

            AssertMeteor(meteor, SubType.RockMeteor, "Rock Meteor");
        }

        [Fact]
        public void MeteorOfAnotherSubTypeIsAnIceModel() {
            // With Ice the clone comes from the model named Ice Meteor rather than Rock Meteor.
            AssertMeteor(Meteor(SubType.Ice), SubType.Ice, "Ice Meteor");
        }

        [Fact]
        public void MoonHasTheMoonSetAndTheGivenColorOnItsAppearance() {
            AssertMoon(Moon());
        }

        [Fact]
        public void PlanetWithAtmosphereHasTwoMaterialsAndItsSubTypeSet() {
            SimpleBody planet = Planet(true, SubType.Desert);

            // With an atmosphere there are two materials, and the secondary texture is expected to
            // be the first of the Desert set.
            AssertPlanet(planet, SubType.Desert, 2, Resources.Textures.Desert[0]);
        }

        [Fact]
        public void PlanetWithoutAtmosphereHasOneMaterial() {
            AssertPlanet(Planet(false, SubType.Ocean), SubType.Ocean, 1, Resources.Textures.Ocean[0]);
        }

        [Fact]
        public void GasGiantHasTheGasGiantMaterialOnASimpleSphere() {
            SimpleBody gasGiant = GasGiant(SubType.Tundra);

            AssertGasGiant(gasGiant, SubType.Tundra, Resources.Materials.GasGiant);
        }

        [Fact]
        public void SpecialGasGiantHasTheExtraBodyMaterial() {
            // For Special the surface shader is expected to come from ExtraBodyGasGiant instead of
            // GasGiant.
            AssertGasGiant(GasGiant(SubType.Special), SubType.Special, Resources.Materials.ExtraBodyGasGiant);
        }

        [Fact]
        public void StarIsAModelCloneWithItsOwnParticlesAndAHiddenGoldilocksZone() {
            SimpleBody star = Star(SimpleBody.BodyType.Star);

            AssertStar(star);
            // NotSame against the model's particles shows that the star clone carries its own
            // particle objects and does not point at the model's.
            Assert.NotSame(Resources.Prefabs.BodyPrefabs.StarBodyModels[0].GetComponent<StarAppearanceController>().DestructionParticles,
                star.DestructionHandler.DestructionParticles);
        }

        [Fact]
        public void TerrestrialPlanetAppearsInTheScene() {
            BodyGeneratorImmediate.GenerateTerrestrialPlanet();

            // The call's result is not used; the planet is looked up by its object name, in the
            // same Type: Name form that Scene's assertions expect.
            PlanetBody planet = GameObject.Find("Planet: Terrestrial Planet").GetComponent<PlanetBody>();
            Assert.Equal((SimpleBody.BodyType.Planet, SubType.Terra), (planet.Type, planet.SubType));
            Assert.Equal(2, planet.GetComponent<MeshRenderer>().materials.Length);
            Assert.Same(Resources.Textures.Terrestrial[0], planet.GetComponent<MeshRenderer>().material.GetTexture("_SecondaryTex"));
        }

        [Fact]
        public void EachOfTheNineSurfaceSubTypesMapsToItsSetInBothGenerators() {
            Dictionary<SubType, Texture2D[]> sets = new Dictionary<SubType, Texture2D[]> {
                { SubType.Rocky, Resources.Textures.Rocky },
                { SubType.Terra, Resources.Textures.Terrestrial },
                { SubType.Desert, Resources.Textures.Desert },
                { SubType.Swamp, Resources.Textures.Swamp },
                { SubType.Tundra, Resources.Textures.Tundra },
                { SubType.Ice, Resources.Textures.Ice },
                { SubType.Lava, Resources.Textures.Lava },
                { SubType.Ocean, Resources.Textures.Ocean },
                { SubType.Alien, Resources.Textures.Alien },
            };

            foreach (KeyValuePair<SubType, Texture2D[]> set in sets) {
                // Same, not Equal: each lookup must hand back the array held in Resources itself,
                // so a copy with equal contents fails.
                Assert.Same(set.Value, BodyGeneratorImmediate.GetPlanetTextureArray(set.Key));
                Assert.Same(set.Value, BodyGenerator.GetPlanetTextureArray(set.Key));
            }
        }

        [Fact]
        public void SubTypeOutsideTheNineHasNoSetAtOnceAndTheTerrestrialSetOverFrames() {
            // Outside the nine subtypes, the at-once lookup gives null while the over-frames one
            // falls back to the Terrestrial set; RockMeteor stands for the second case here.
            Assert.Null(BodyGeneratorImmediate.GetPlanetTextureArray(SubType.Special));
            Assert.Same(Resources.Textures.Terrestrial, BodyGenerator.GetPlanetTextureArray(SubType.RockMeteor));
        }
    }
}
