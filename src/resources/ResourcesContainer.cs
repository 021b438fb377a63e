/*
 * Builds every shared asset when a ResourcesContainer is constructed: blank meshes, materials each
 * on a new shader, prefab GameObjects and one-pixel textures. The work happens in field
 * initialisers, so construction creates all the prefab GameObjects at that moment. Each prefab is
 * an ordinary active GameObject, so frames run Update on its behaviours, and GameObject.Find can
 * return it. Prefab makes a named object with one component. MeteorModel and StarModel add more
 * components on top of that, and ChildParticles hangs particle objects under a model.
 */
using UnityEngine;
using uk.co.brirodex.pocketuniverse.game.bodies;
using uk.co.brirodex.pocketuniverse.resources.prefabs;

namespace uk.co.brirodex.pocketuniverse.resources {
    // The assets the generators read. The art is missing, so each is a blank placeholder made here,
    // and each prefab carries only the components the generators read from it.
    public class ResourcesContainer {
        public MeshResources Meshes = new MeshResources();

        public MaterialResources Materials = new MaterialResources();

        public PrefabResources Prefabs = new PrefabResources();

        public TextureResources Textures = new TextureResources();

        public class MeshResources {
            public Mesh CubeSphere = new Mesh();
            public Mesh SimpleSphere = new Mesh();
        }

        public class MaterialResources {
            /// <summary>
            /// Each material gets its own new Shader, so no two of them share a shader object.
            /// </summary>
            public Material Planet = new Material(new Shader());
            public Material Atmosphere = new Material(new Shader());
            public Material GasGiant = new Material(new Shader());
            public Material ExtraBodyGasGiant = new Material(new Shader());
            public Shader ActivePlanetShader = new Shader();
        }

        public class PrefabResources {
            public BodyPrefabResources BodyPrefabs = new BodyPrefabResources();
        }

        public class BodyPrefabResources {
            /// <summary>
            /// Each model array holds one model, so Random picks index 0 whatever the seed, because
            /// Range(0, 1) can only return 0.
            /// </summary>
            public GameObject[] RockMeteorBodyModels = { MeteorModel("Rock Meteor") };
            public GameObject[] IceMeteorBodyModels = { MeteorModel("Ice Meteor") };
            public GameObject[] StarBodyModels = { StarModel() };
            public GameObject PlanetDestructionParticles = Prefab<ParticleSystem>("Planet Destruction Particles");
            public GameObject GasGiantDestructionParticles = Prefab<ParticleSystem>("Gas Giant Destruction Particles");
            /// <summary>
            /// The RocheLimitHandler on this prefab keeps a null Body and null RocheParticles until
            /// something calls its Initialize.
            /// </summary>
            public GameObject RocheHandler = Prefab<RocheLimitHandler>("Roche Handler");
            public GameObject GoldilocksZoneVisualizer = Prefab<GoldilocksZoneVisualizer>("Goldilocks Zone");

            /// <summary>
            /// AddComponent runs T's Awake, if it has one, before the caller adds any further
            /// components.
            /// </summary>
            private static GameObject Prefab<T>(string name) where T : Component {
                GameObject prefab = new GameObject(name);
                prefab.AddComponent<T>();
                return prefab;
            }

            /// <summary>
            /// Adds the body, its look, destruction and spin parts, but never calls
            /// SimpleBody.Initialize, so the body's part references stay null on the model.
            /// </summary>
            private static GameObject MeteorModel(string name) {
                GameObject model = Prefab<MeteorBody>(name);
                model.AddComponent<MeteorAppearanceController>();
                model.AddComponent<StandardDestructionHandler>();
                model.AddComponent<BodySpin>();
                return model;
            }

            /// <summary>
            /// The star model gets no event or destruction handler. Copying it with
            /// Object.Instantiate points the two particle fields at the copied children.
            /// </summary>
            private static GameObject StarModel() {
                GameObject model = Prefab<StarBody>("Star");
                StarAppearanceController appearance = model.AddComponent<StarAppearanceController>();
                model.AddComponent<BodySpin>();
                appearance.DestructionParticles = ChildParticles(model, "Destruction Particles");
                appearance.RocheParticles = ChildParticles(model, "Roche Particles");
                return model;
            }

            private static ParticleSystem ChildParticles(GameObject parent, string name) {
                GameObject particles = Prefab<ParticleSystem>(name);
                // Passing false keeps the child's local position, rotation and scale rather than
                // its world placement.
                particles.transform.SetParent(parent.transform, false);
                return particles.GetComponent<ParticleSystem>();
            }
        }

        // One blank texture in each set.
        public class TextureResources {
            /// <summary>
            /// Blank builds a new array on each call, so every set owns a separate one-by-one
            /// texture. For example, Rocky[0] and Ice[0] are different objects.
            /// </summary>
            public Texture2D[] Rocky = Blank();
            public Texture2D[] Terrestrial = Blank();
            public Texture2D[] Desert = Blank();
            public Texture2D[] Swamp = Blank();
            public Texture2D[] Tundra = Blank();
            public Texture2D[] Ice = Blank();
            public Texture2D[] Lava = Blank();
            public Texture2D[] Ocean = Blank();
            public Texture2D[] Alien = Blank();
            public Texture2D[] Moon = Blank();
            public Texture2D[] Detail = Blank();
            public Texture2D[] GasGiant = Blank();

            private static Texture2D[] Blank() {
                return new Texture2D[] { new Texture2D(1, 1) };
            }
        }
    }
}
