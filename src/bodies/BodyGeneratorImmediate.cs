using UnityEngine;
using uk.co.brirodex.pocketuniverse;
using uk.co.brirodex.pocketuniverse.game;
using uk.co.brirodex.pocketuniverse.game.bodies;
using uk.co.brirodex.pocketuniverse.game.bodies.planets;
using uk.co.brirodex.pocketuniverse.resources;
using uk.co.brirodex.pocketuniverse.resources.prefabs;

namespace uk.co.brirodex.pocketuniverse.game.bodies {
    public static class BodyGeneratorImmediate {

        //------------------------------------------------------
        //
        //  Internal usage functions
        //
        //------------------------------------------------------

        // Generates a body gameObject and sets up the simple things instantly.
        private static GameObject Generate() {
            // Generate the gameObject and reset its position.
            GameObject newBody = new GameObject("Generated Body");
            // This overload only adds the components every generated body shares. Mesh and
            // materials are left empty for the caller to fill.
            newBody.transform.localPosition = Vector3.zero;

            // Adds the body gameObject components.
            BodySpin newSpin = newBody.AddComponent<BodySpin>();
            newSpin.RotationSpace = Space.Self;

            SphereCollider newCollider = newBody.AddComponent<SphereCollider>();
            // A radius of 0.5 spans one unit of diameter in local space, so the trigger grows with
            // the body's transform. Because it is a trigger, overlaps report trigger events
            // without any physical collision response.
            newCollider.radius = 0.5f;
            newCollider.isTrigger = true;

            newBody.AddComponent<MeshRenderer>();
            newBody.AddComponent<MeshFilter>();

            // Add the journal entry handler component.
            newBody.AddComponent<JournalEntryHandler>();

            // Adds the body gameObject's children components.
            newBody.AddComponent<BodyNameOverlay>();
            newBody.AddComponent<BodyTrail>();

            return newBody;
        }

        // Generates a body based what we tell it to.
        private static GameObject Generate(bool atmosphere) {
            // Gets the resources container.
            ResourcesContainer resources = Bootstrap.GetInstance().Resources;

            // Calls the previous version of the function for more default behaviour.
            GameObject inBody = Generate();
            MeshFilter bodyMesh = inBody.GetComponent<MeshFilter>();
            MeshRenderer bodyRenderer = inBody.GetComponent<MeshRenderer>();

            // Use the cube sphere mesh, and add the atmosphere material only if we want an atmosphere.
            bodyMesh.mesh = resources.Meshes.CubeSphere;
            // Each slot gets a new Material copy. Per-body texture and shader changes then stay
            // off the shared assets in the resources container.
            bodyRenderer.materials = atmosphere ? new Material[] {
                new Material(resources.Materials.Planet),
                new Material(resources.Materials.Atmosphere),
            } : new Material[] {
                new Material(resources.Materials.Planet)
            };

            // Apply the correct shader, cheaper to do it like this than to instatiate.
            bodyRenderer.materials[0].shader = resources.Materials.ActivePlanetShader;

            return inBody;
        }

        //------------------------------------------------------
        //
        //  External usage functions
        //
        //------------------------------------------------------

        // Generates a meteor given the parameters that may be provided.
        public static SimpleBody GenerateMeteor(long createdAt, bool isLaunched, string name, SimpleBody.BodyType type, 
            SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled,
            bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled, 
            bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed, 
            bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled, 
            bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, int seed) {
            // Sets the seed for the random ranges.
            Random.InitState(seed);

            // Gets the resources container.
            ResourcesContainer resources = Bootstrap.GetInstance().Resources;

            // Create the GameObject that is going to be the new body from one of the meteor models.
            GameObject inBody;

            // Random.InitState above reseeds the global UnityEngine.Random state, so draws made
            // through it from here on repeat for the same seed. Only RockMeteor uses the rock
            // models; every other subtype falls through to the ice models.
            switch (subType) {
                case SimpleBody.BodySubType.RockMeteor:
                    inBody = Object.Instantiate(resources.Prefabs.BodyPrefabs.RockMeteorBodyModels.Random());
                    break;
                default:
                    inBody = Object.Instantiate(resources.Prefabs.BodyPrefabs.IceMeteorBodyModels.Random());
                    break;
            }

            // Add the JournalEntryHandler component.
            inBody.AddComponent<JournalEntryHandler>();

            // Make sure the destruction particles are parented under the new body, and setup correctly.
            GameObject destructionParticles = Object.Instantiate(resources.Prefabs.BodyPrefabs.PlanetDestructionParticles);
            // worldPositionStays false keeps the prefab's local offset, rotation and scale
            // relative to the body, so the particles sit at its centre and follow its scale.
            destructionParticles.transform.SetParent(inBody.transform, false);
            ParticleSystem destructionParticleSystem = destructionParticles.GetComponent<ParticleSystem>();

            // Add all of the required components for this body.
            MeteorEventHandler inEventHandler = inBody.AddComponent<MeteorEventHandler>();
            // The meteor prefab must already carry StandardDestructionHandler, MeteorBody,
            // MeteorAppearanceController and BodySpin. GetComponent gives null for any that is
            // missing, whereas the other generators add these with AddComponent.
            StandardDestructionHandler inDestructionHandler = inBody.GetComponent<StandardDestructionHandler>();

            // Set up the MeteorBody class with the provided values.
            MeteorBody inSetupBody = inBody.GetComponent<MeteorBody>();
            inSetupBody.Initialize(inBody.GetComponent<MeteorAppearanceController>(), inEventHandler,
                inDestructionHandler, inBody.GetComponent<BodySpin>());

            // The Roche handler instance is not parented under the body. It keeps its own place in
            // the scene and is outside the recursive layer change below.
            GameObject rocheHandler = Object.Instantiate(resources.Prefabs.BodyPrefabs.RocheHandler);
            RocheLimitHandler rocheLimitHandler = rocheHandler.GetComponent<RocheLimitHandler>();

            // Initialize the other body classes that need to be set up.
            inDestructionHandler.Initialize(inSetupBody, destructionParticleSystem,
                rocheLimitHandler);
            inEventHandler.Initialize(inSetupBody);

            //------------------------------------------------------
            // Create the actual body from all the provided parameters

            inSetupBody.Name = name;
            inSetupBody.IsLaunched = isLaunched;
            inSetupBody.CreatedAt = createdAt;
            inSetupBody.Type = type;
            inSetupBody.SubType = subType;
            // In each group both modifier flags are assigned before the value itself. The same
            // order is kept in every generator here.
            inSetupBody.MassModifierEnabled = massModifierEnabled;
            inSetupBody.MassEditModifierEnabled = massEditModifierEnabled;
            inSetupBody.Mass = mass;
            inSetupBody.DensityModifierEnabled = densityModifierEnabled;
            inSetupBody.DensityEditModifierEnabled = densityEditModifierEnabled;
            inSetupBody.Density = density;
            inSetupBody.PositionLockedModifierEnabled = positionLockedModifierEnabled;
            inSetupBody.PositionLockedEditModifierEnabled = positionLockedEditModifierEnabled;
            inSetupBody.IsPositionLocked = isPositionLocked;
            inSetupBody.SpinSpeedModifierEnabled = spinSpeedModifierEnabled;
            inSetupBody.SpinSpeedEditModifierEnabled = spinSpeedEditModifierEnabled;
            inSetupBody.SpinSpeed = spinSpeed;
            inSetupBody.SpinAngleModifierEnabled = spinAngleModifierEnabled;
            inSetupBody.SpinAngleEditModifierEnabled = spinAngleEditModifierEnabled;
            inSetupBody.SpinAngle = spinAngle;
            inSetupBody.RingColorModifierEnabled = ringColorModifierEnabled;
            inSetupBody.RingColorEditModifierEnabled = ringColorEditModifierEnabled;
            inSetupBody.RingColor = ringColor;
            inSetupBody.Seed = seed;

            // Register the body with the event handler.
            inEventHandler.Initialize(inSetupBody);

            // Apply the scale to the body.
            inSetupBody.AppearanceController.Initialize(inSetupBody, 0);
            // This runs after the property block, so Mass, Density and the other values are
            // already assigned. Moving it above would run it before they are set.
            inSetupBody.AppearanceController.CalculateSize(1.0f);

            // Set the layer of the new gameObject.
            BriroDexExtensions.SetLayerRecursively(inBody, "Body Pool");

            // The meteor's GameObject is not renamed, so it keeps the name Instantiate gave the
            // clone.
            return inSetupBody;
        }

        // Generates a moon gameObject given the parameters that may be provided.
        public static SimpleBody GenerateMoon(long createdAt, bool isLaunched, string name, SimpleBody.BodyType type,
            SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled,
            bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled,
            bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed,
            bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled,
            bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors, 
            ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, float seaLevel, float atmosphereThickness,
            Color cloudColor, Color lavaColor, Color iceColor, float temperature, float bumpStrength, float iceCapStrength, int seed) {
            // Sets the seed for the random ranges.
            Random.InitState(seed);

            // Gets the resources container.
            ResourcesContainer resources = Bootstrap.GetInstance().Resources;

            // Generate the body with an atmosphere.
            GameObject inBody = Generate(true);
            // Moons always get the atmosphere material, so this renderer always has two material
            // slots.
            MeshRenderer inRenderer = inBody.GetComponent<MeshRenderer>();

            PlanetAppearanceController inAppearanceController = inBody.AddComponent<PlanetAppearanceController>();

            // Make sure the destruction particles are parented under the new body, and setup correctly.
            GameObject destructionParticles = Object.Instantiate(resources.Prefabs.BodyPrefabs.PlanetDestructionParticles);
            destructionParticles.transform.SetParent(inBody.transform, false);
            ParticleSystem destructionParticleSystem = destructionParticles.GetComponent<ParticleSystem>();

            // Add all of the required components for this body.
            StandardDestructionHandler inDestructionHandler = inBody.AddComponent<StandardDestructionHandler>();
            MoonEventHandler inEventHandler = inBody.AddComponent<MoonEventHandler>();

            // Set up the PlanetBody class with the provided values.
            PlanetBody inSetupBody = inBody.AddComponent<PlanetBody>();
            inSetupBody.Initialize(inAppearanceController, inEventHandler, inDestructionHandler, inBody.GetComponent<BodySpin>());
            inEventHandler.Initialize(inSetupBody);

            GameObject rocheHandler = Object.Instantiate(resources.Prefabs.BodyPrefabs.RocheHandler);
            RocheLimitHandler rocheLimitHandler = rocheHandler.GetComponent<RocheLimitHandler>();

            // Initialize the other body classes that need to be set up.
            inDestructionHandler.Initialize(inSetupBody, destructionParticleSystem,
                rocheLimitHandler);

            //------------------------------------------------------
            // Create the actual body from all the provided parameters

            inSetupBody.Name = name;
            inSetupBody.IsLaunched = isLaunched;
            inSetupBody.CreatedAt = createdAt;
            inSetupBody.Type = type;
            inSetupBody.SubType = subType;
            inSetupBody.MassModifierEnabled = massModifierEnabled;
            inSetupBody.MassEditModifierEnabled = massEditModifierEnabled;
            inSetupBody.Mass = mass;
            inSetupBody.DensityModifierEnabled = densityModifierEnabled;
            inSetupBody.DensityEditModifierEnabled = densityEditModifierEnabled;
            inSetupBody.Density = density;
            inSetupBody.PositionLockedModifierEnabled = positionLockedModifierEnabled;
            inSetupBody.PositionLockedEditModifierEnabled = positionLockedEditModifierEnabled;
            inSetupBody.IsPositionLocked = isPositionLocked;
            inSetupBody.SpinSpeedModifierEnabled = spinSpeedModifierEnabled;
            inSetupBody.SpinSpeedEditModifierEnabled = spinSpeedEditModifierEnabled;
            inSetupBody.SpinSpeed = spinSpeed;
            inSetupBody.SpinAngleModifierEnabled = spinAngleModifierEnabled;
            inSetupBody.SpinAngleEditModifierEnabled = spinAngleEditModifierEnabled;
            inSetupBody.SpinAngle = spinAngle;
            inSetupBody.RingColorModifierEnabled = ringColorModifierEnabled;
            inSetupBody.RingColorEditModifierEnabled = ringColorEditModifierEnabled;
            inSetupBody.RingColor = ringColor;
            inSetupBody.Seed = seed;
            inSetupBody.ColorModifierEnabled = colorModifierEnabled;
            inSetupBody.ColorEditModifierEnabled = colorEditModifierEnabled;
            inSetupBody.Colors = colors;
            inSetupBody.Color = color;

            // Get any additional texture components that we are going to need. We don't have to do this in any 
            // particular order, as we already know which arrays the textures come from.
            Texture2D inPlanetTexture = resources.Textures.Moon.Random();
            // The gradient is 1 pixel wide and 512 pixels tall. No pixels are written to it here;
            // it only reaches the material through the texturer.
            Texture2D inPlanetGradient = new Texture2D(1, 512);
            // This is always the first detail texture, so Textures.Detail must hold at least one
            // entry.
            Texture2D inPlanetNoiseTexture = Bootstrap.GetInstance().Resources.Textures.Detail[0];

            BodyTexturer inTexturer = inBody.AddComponent<BodyTexturer>();
            // This mapping matches the cube sphere mesh set by Generate.
            inTexturer.Initialize(BodyTexturer.CoordinateMapping.CubeSphereMapped);

            // Apply all the required textures.
            inTexturer.Textures.Add(inPlanetGradient);
            inTexturer.Textures.Add(inPlanetTexture);
            inTexturer.Textures.Add(inPlanetNoiseTexture);

            // These indices are positions in Textures as added above. Swapping two Add calls swaps
            // which texture reaches which shader property.
            inTexturer.ApplyTexture(inRenderer.materials[0], "_MainTex", 0);
            inTexturer.ApplyTexture(inRenderer.materials[0], "_SecondaryTex", 1);
            inTexturer.ApplyTexture(inRenderer.materials[0], "_DetailTex", 2);

            // Set around the appearance controller, using the seaLevel value supplied to us
            // in the initialization function.
            inAppearanceController.Initialize(inSetupBody, inTexturer, seed);
            // These values are set after Initialize has received the texturer and the seed.
            inAppearanceController.SeaLevel = seaLevel;
            inAppearanceController.CloudColor = cloudColor;
            inAppearanceController.LavaColor = lavaColor;
            inAppearanceController.IceColor = iceColor;
            // Temperature goes on the body, not on the appearance controller.
            inSetupBody.Temperature = temperature;

            // The moon's appearance takes the color parameter, as the body does.
            inAppearanceController.ColorArray = color;
            inAppearanceController.AtmosphereThickness = atmosphereThickness;

            // Set the layer of the new gameObject.
            BriroDexExtensions.SetLayerRecursively(inBody, "Body Pool");

            // Gives the gameObject a more usable name in the Hierarchy.
            inBody.name = "Moon: " + name;

            return inSetupBody;
        }

        // Generates a planet given the parameters that may be provided.
        public static SimpleBody GeneratePlanet(long createdAt, bool isLaunched, string name, bool atmosphere, SimpleBody.BodyType type,
            SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled,
            bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled,
            bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed,
            bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled,
            bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors,
            ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, float seaLevel, float atmosphereThickness,
            Color cloudColor, Color lavaColor, Color iceColor, float temperature, float bumpStrength, float iceCapStrength, int seed) {
            // Sets the seed for the random ranges.
            Random.InitState(seed);

            // Gets the resources container.
            ResourcesContainer resources = Bootstrap.GetInstance().Resources;

            // Generate the body, with an atmosphere if requested.
            GameObject inBody = Generate(atmosphere);
            // The atmosphere flag alone decides whether slot 1 exists on this renderer.
            MeshRenderer inRenderer = inBody.GetComponent<MeshRenderer>();

            PlanetAppearanceController inAppearanceController = inBody.AddComponent<PlanetAppearanceController>();

            // Make sure the destruction particles are parented under the new body, and setup correctly.
            GameObject destructionParticles = Object.Instantiate(resources.Prefabs.BodyPrefabs.PlanetDestructionParticles);
            destructionParticles.transform.SetParent(inBody.transform, false);
            ParticleSystem destructionParticleSystem = destructionParticles.GetComponent<ParticleSystem>();

            // Add all of the required components for this body.
            StandardDestructionHandler inDestructionHandler = inBody.AddComponent<StandardDestructionHandler>();
            PlanetEventHandler inEventHandler = inBody.AddComponent<PlanetEventHandler>();

            // Set up the PlanetBody class with the provided values.
            PlanetBody inSetupBody = inBody.AddComponent<PlanetBody>();
            inSetupBody.Initialize(inAppearanceController, inEventHandler, inDestructionHandler, inBody.GetComponent<BodySpin>());
            inEventHandler.Initialize(inSetupBody);

            GameObject rocheHandler = Object.Instantiate(resources.Prefabs.BodyPrefabs.RocheHandler);
            RocheLimitHandler rocheLimitHandler = rocheHandler.GetComponent<RocheLimitHandler>();

            // Initialize the other body classes that need to be set up.
            inDestructionHandler.Initialize(inSetupBody, destructionParticleSystem,
                rocheLimitHandler);

            //------------------------------------------------------
            // Create the actual body from all the provided parameters

            inSetupBody.Name = name;
            inSetupBody.IsLaunched = isLaunched;
            inSetupBody.CreatedAt = createdAt;
            inSetupBody.Type = type;
            inSetupBody.SubType = subType;
            inSetupBody.MassModifierEnabled = massModifierEnabled;
            inSetupBody.MassEditModifierEnabled = massEditModifierEnabled;
            inSetupBody.Mass = mass;
            inSetupBody.DensityModifierEnabled = densityModifierEnabled;
            inSetupBody.DensityEditModifierEnabled = densityEditModifierEnabled;
            inSetupBody.Density = density;
            inSetupBody.PositionLockedModifierEnabled = positionLockedModifierEnabled;
            inSetupBody.PositionLockedEditModifierEnabled = positionLockedEditModifierEnabled;
            inSetupBody.IsPositionLocked = isPositionLocked;
            inSetupBody.SpinSpeedModifierEnabled = spinSpeedModifierEnabled;
            inSetupBody.SpinSpeedEditModifierEnabled = spinSpeedEditModifierEnabled;
            inSetupBody.SpinSpeed = spinSpeed;
            inSetupBody.SpinAngleModifierEnabled = spinAngleModifierEnabled;
            inSetupBody.SpinAngleEditModifierEnabled = spinAngleEditModifierEnabled;
            inSetupBody.SpinAngle = spinAngle;
            inSetupBody.RingColorModifierEnabled = ringColorModifierEnabled;
            inSetupBody.RingColorEditModifierEnabled = ringColorEditModifierEnabled;
            inSetupBody.RingColor = ringColor;
            inSetupBody.Seed = seed;
            inSetupBody.ColorModifierEnabled = colorModifierEnabled;
            inSetupBody.ColorEditModifierEnabled = colorEditModifierEnabled;
            inSetupBody.Colors = colors;
            inSetupBody.Color = color;

            // Get any additional texture components that we are going to need. We don't have to do this in any 
            // particular order, as we already know which arrays the textures come from.
            Texture2D inPlanetTexture = GetPlanetTextureArray(subType).Random();
            // subType must be one of the nine surface subtypes listed in GetPlanetTextureArray.
            // Any other subtype gives a null array to pick from.
            Texture2D inPlanetGradient = new Texture2D(1, 512);
            Texture2D inPlanetNoiseTexture = Bootstrap.GetInstance().Resources.Textures.Detail[0];

            BodyTexturer inTexturer = inBody.AddComponent<BodyTexturer>();
            // This mapping matches the cube sphere mesh set by Generate.
            inTexturer.Initialize(BodyTexturer.CoordinateMapping.CubeSphereMapped);

            // Apply all the required textures.
            inTexturer.Textures.Add(inPlanetGradient);
            inTexturer.Textures.Add(inPlanetTexture);
            inTexturer.Textures.Add(inPlanetNoiseTexture);

            inTexturer.ApplyTexture(inRenderer.materials[0], "_MainTex", 0);
            inTexturer.ApplyTexture(inRenderer.materials[0], "_SecondaryTex", 1);
            inTexturer.ApplyTexture(inRenderer.materials[0], "_DetailTex", 2);

            // Set around the appearance controller, using the seaLevel value supplied to us
            // in the initialization function.
            inAppearanceController.Initialize(inSetupBody, inTexturer, seed);
            inAppearanceController.SeaLevel = seaLevel;
            inAppearanceController.CloudColor = cloudColor;
            inAppearanceController.LavaColor = lavaColor;
            inAppearanceController.IceColor = iceColor;
            inSetupBody.Temperature = temperature;

            // The planet's appearance takes the color parameter directly, not an entry of colors.
            inAppearanceController.ColorArray = color;
            inAppearanceController.AtmosphereThickness = atmosphereThickness;

            // Set the layer of the new gameObject.
            BriroDexExtensions.SetLayerRecursively(inBody, "Body Pool");

            // Gives the gameObject a more usable name in the Hierarchy.
            inBody.name = "Planet: " + name;

            return inSetupBody;
        }

        // Generate a gas giant given the provided parameters.
        public static SimpleBody GenerateGasGiant(long createdAt, bool isLaunched, string name, SimpleBody.BodyType type,
            SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled,
            bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled,
            bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed,
            bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled,
            bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors,
            ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, bool layersModifierEnabled,
            int layers, bool layersEditModifierEnabled, float turbulence, float turbulenceSpeed, float temperature, int seed) {
            // Sets the seed for the random ranges.
            Random.InitState(seed);

            // Gets the resources container.
            ResourcesContainer resources = Bootstrap.GetInstance().Resources;

            // Create the GameObject that is going to be the new body we've been provided, using the new function.
            GameObject inBody = Generate();
            // Built from the parameterless Generate. The shader swap and the cube sphere mesh from
            // the other overload do not apply, so both material slots and the mesh are set here
            // instead.
            MeshRenderer inRenderer = inBody.GetComponent<MeshRenderer>();
            MeshFilter inMesh = inBody.GetComponent<MeshFilter>();

            // Special picks the alternate gas giant material. Every subtype gets the atmosphere
            // material in slot 1.
            if (subType == SimpleBody.BodySubType.Special) {
                inRenderer.materials = new Material[]
                {
                    new Material(resources.Materials.ExtraBodyGasGiant),
                    new Material(resources.Materials.Atmosphere)
                };
            } else {
                inRenderer.materials = new Material[]
                {
                    new Material(resources.Materials.GasGiant),
                    new Material(resources.Materials.Atmosphere)
                };
            }

            // The SimpleSphere mesh is paired with SimpleSphereMapped below, as the cube sphere
            // mesh is paired with CubeSphereMapped elsewhere.
            inMesh.mesh = resources.Meshes.SimpleSphere;

            // Add the appearance controller for this body and destruction handler to the body.
            GasGiantAppearanceController inAppearanceController = inBody.AddComponent<GasGiantAppearanceController>();
            StandardDestructionHandler inDestructionHandler = inBody.AddComponent<StandardDestructionHandler>();
            GasGiantEventHandler inEventHandler = inBody.AddComponent<GasGiantEventHandler>();

            // Create and bind the destruction particle system to the body.
            GameObject destructionParticles = Object.Instantiate(resources.Prefabs.BodyPrefabs.GasGiantDestructionParticles);
            destructionParticles.transform.SetParent(inBody.transform, false);
            ParticleSystem destructionParticleSystem = destructionParticles.GetComponent<ParticleSystem>();

            // Set up the GasGiantBody class with the provided values.
            GasGiantBody inSetupBody = inBody.AddComponent<GasGiantBody>();
            inSetupBody.Initialize(inAppearanceController, inEventHandler, inDestructionHandler, inBody.GetComponent<BodySpin>());

            GameObject rocheHandler = Object.Instantiate(resources.Prefabs.BodyPrefabs.RocheHandler);
            RocheLimitHandler rocheLimitHandler = rocheHandler.GetComponent<RocheLimitHandler>();

            // Initialize the other body classes that need to be set up.
            inDestructionHandler.Initialize(inSetupBody, destructionParticleSystem, rocheLimitHandler);
            inEventHandler.Initialize(inSetupBody);

            //------------------------------------------------------
            // Create the actual body from all the provided parameters

            inSetupBody.Name = name;
            inSetupBody.IsLaunched = isLaunched;
            inSetupBody.CreatedAt = createdAt;
            inSetupBody.Type = type;
            inSetupBody.SubType = subType;
            inSetupBody.MassModifierEnabled = massModifierEnabled;
            inSetupBody.MassEditModifierEnabled = massEditModifierEnabled;
            inSetupBody.Mass = mass;
            inSetupBody.DensityModifierEnabled = densityModifierEnabled;
            inSetupBody.DensityEditModifierEnabled = densityEditModifierEnabled;
            inSetupBody.Density = density;
            inSetupBody.PositionLockedModifierEnabled = positionLockedModifierEnabled;
            inSetupBody.PositionLockedEditModifierEnabled = positionLockedEditModifierEnabled;
            inSetupBody.IsPositionLocked = isPositionLocked;
            inSetupBody.SpinSpeedModifierEnabled = spinSpeedModifierEnabled;
            inSetupBody.SpinSpeedEditModifierEnabled = spinSpeedEditModifierEnabled;
            inSetupBody.SpinSpeed = spinSpeed;
            inSetupBody.SpinAngleModifierEnabled = spinAngleModifierEnabled;
            inSetupBody.SpinAngleEditModifierEnabled = spinAngleEditModifierEnabled;
            inSetupBody.SpinAngle = spinAngle;
            inSetupBody.RingColorModifierEnabled = ringColorModifierEnabled;
            inSetupBody.RingColorEditModifierEnabled = ringColorEditModifierEnabled;
            inSetupBody.RingColor = ringColor;
            inSetupBody.Seed = seed;
            inSetupBody.ColorModifierEnabled = colorModifierEnabled;
            inSetupBody.ColorEditModifierEnabled = colorEditModifierEnabled;
            inSetupBody.Colors = colors;
            // colors must be non-empty, because the body colour is taken from its first entry.
            inSetupBody.Color = colors[0];
            inSetupBody.Layers = layers;
            inSetupBody.LayersModifierEnabled = layersModifierEnabled;
            inSetupBody.LayersEditModifierEnabled = layersEditModifierEnabled;

            // Get any additional texture components that we are going to need. We don't have to do this in any 
            // particular order, as we already know which arrays the textures come from.
            Texture2D inPlanetGradient = new Texture2D(1, 512);
            // A random gas giant texture fills the slot that the other bodies use for their
            // surface texture.
            Texture2D inPlanetNoiseTexture = Bootstrap.GetInstance().Resources.Textures.GasGiant.Random();

            BodyTexturer inTexturer = inBody.AddComponent<BodyTexturer>();
            // This mapping must match the SimpleSphere mesh set above.
            inTexturer.Initialize(BodyTexturer.CoordinateMapping.SimpleSphereMapped);

            // Apply all the required textures.
            inTexturer.Textures.Add(inPlanetGradient);
            inTexturer.Textures.Add(inPlanetNoiseTexture);

            inTexturer.ApplyTexture(inRenderer.materials[0], "_MainTex", 0);
            inTexturer.ApplyTexture(inRenderer.materials[0], "_SecondaryTex", 1);

            inAppearanceController.Initialize(inSetupBody, inTexturer, seed);
            inSetupBody.Temperature = temperature;
            inAppearanceController.ColorArray = colors[0];
            inAppearanceController.Turbulence = turbulence;
            inAppearanceController.TurbulenceSpeed = turbulenceSpeed;

            // Set the layer of the new gameObject.
            BriroDexExtensions.SetLayerRecursively(inBody, "Body Pool");

            // Gives the gameObject a more usable name in the Hierarchy.
            inBody.name = "Gas Giant: " + name;

            return inSetupBody;
        }

        // Generates a star given the parameters that may be provided.
        public static SimpleBody GenerateStar(long createdAt, bool isLaunched, string name, SimpleBody.BodyType type,
            SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled,
            bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled,
            bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed,
            bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled,
            bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors,
            ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, bool lightIntensityModifierEnabled,
            float lightIntensityModifier, bool lightIntensityEditModifierEnabled, bool temperatureModifierEnabled, float temperature,
            bool temperatureEditModifierEnabled, int seed) {
            // Sets the seed for the random ranges.
            Random.InitState(seed);

            // Gets the resources container.
            ResourcesContainer resources = Bootstrap.GetInstance().Resources;

            // Create the GameObject that is going to be the new body from one of the star models.
            GameObject inBody = Object.Instantiate(resources.Prefabs.BodyPrefabs.StarBodyModels.Random());

            // Add the JournalEntryHandler component.
            inBody.AddComponent<JournalEntryHandler>();

            // Get various different components for this body.
            StarAppearanceController inAppearanceController = inBody.GetComponent<StarAppearanceController>();
            // The star prefab supplies StarAppearanceController, StarBody and BodySpin. Only the
            // destruction and event handlers are added.
            StandardDestructionHandler inDestructionHandler = inBody.AddComponent<StandardDestructionHandler>();
            StarEventHandler inEventHandler = inBody.AddComponent<StarEventHandler>();

            // Stars come from a prefab instead of Generate(), so the trail and name overlay are
            // added here by hand.
            inBody.AddComponent<BodyTrail>();
            inBody.AddComponent<BodyNameOverlay>();

            // Set up the StarBody class with the provided values.
            StarBody inSetupBody = inBody.GetComponent<StarBody>();
            // Type and SubType are assigned before Initialize here. In the other generators they
            // are set later with the rest of the properties.
            inSetupBody.Type = type;
            inSetupBody.SubType = subType;
            inSetupBody.Initialize(inAppearanceController, inEventHandler, inDestructionHandler, inBody.GetComponent<BodySpin>());

            GameObject rocheHandler = Object.Instantiate(resources.Prefabs.BodyPrefabs.RocheHandler);
            RocheLimitHandler rocheLimitHandler = rocheHandler.GetComponent<RocheLimitHandler>();

            // Initialize the other ancillary components.
            inDestructionHandler.Initialize(inSetupBody, inAppearanceController.DestructionParticles, rocheLimitHandler);
            // Only the star hands particles to the Roche handler. Both these and the destruction
            // particles come from the prefab's appearance controller.
            rocheLimitHandler.Initialize(inSetupBody, inAppearanceController.RocheParticles);

            GameObject goldilocksZone = Object.Instantiate(resources.Prefabs.BodyPrefabs.GoldilocksZoneVisualizer);
            // Parented without keeping its world position, so the zone centres on the star and
            // scales with it.
            goldilocksZone.transform.SetParent(inBody.transform, false);

            GoldilocksZoneVisualizer goldilocksZoneVisualizer = goldilocksZone.GetComponent<GoldilocksZoneVisualizer>();
            goldilocksZoneVisualizer.Body = inSetupBody;

            // The zone starts hidden, with its Body already assigned.
            goldilocksZone.SetActive(false);

            // Initialize the event handler, allowing the body to be registered.
            inEventHandler.Initialize(inSetupBody);

            //------------------------------------------------------
            // Create the actual body from all the provided parameters

            inSetupBody.Name = name;
            inSetupBody.IsLaunched = isLaunched;
            inSetupBody.CreatedAt = createdAt;
            inSetupBody.MassModifierEnabled = massModifierEnabled;
            inSetupBody.MassEditModifierEnabled = massEditModifierEnabled;
            inSetupBody.Mass = mass;
            inSetupBody.DensityModifierEnabled = densityModifierEnabled;
            inSetupBody.DensityEditModifierEnabled = densityEditModifierEnabled;
            inSetupBody.Density = density;
            inSetupBody.PositionLockedModifierEnabled = positionLockedModifierEnabled;
            inSetupBody.PositionLockedEditModifierEnabled = positionLockedEditModifierEnabled;
            inSetupBody.IsPositionLocked = isPositionLocked;
            inSetupBody.SpinSpeedModifierEnabled = spinSpeedModifierEnabled;
            inSetupBody.SpinSpeedEditModifierEnabled = spinSpeedEditModifierEnabled;
            inSetupBody.SpinSpeed = spinSpeed;
            inSetupBody.SpinAngleModifierEnabled = spinAngleModifierEnabled;
            inSetupBody.SpinAngleEditModifierEnabled = spinAngleEditModifierEnabled;
            inSetupBody.SpinAngle = spinAngle;
            inSetupBody.RingColorModifierEnabled = ringColorModifierEnabled;
            inSetupBody.RingColorEditModifierEnabled = ringColorEditModifierEnabled;
            inSetupBody.RingColor = ringColor;
            inSetupBody.Seed = seed;
            inSetupBody.AppearanceController.Initialize(inSetupBody, 0);
            // SetTemperature runs before its modifier flags are assigned, the reverse of the order
            // used for the other values.
            inSetupBody.SetTemperature(temperature);
            inSetupBody.TemperatureModifierEnabled = temperatureModifierEnabled;
            inSetupBody.TemperatureEditModifierEnabled = temperatureEditModifierEnabled;
            inSetupBody.ColorModifierEnabled = colorModifierEnabled;
            inSetupBody.ColorEditModifierEnabled = colorEditModifierEnabled;
            inSetupBody.Colors = colors;
            inSetupBody.Color = colors[0];

            // The appearance controller receives the hidden visualizer created above.
            inAppearanceController.Initialize(inSetupBody, seed, goldilocksZoneVisualizer);
            inSetupBody.LightIntensityModifier = lightIntensityModifier;
            inSetupBody.LightIntensityModifierEnabled = lightIntensityModifierEnabled;
            inSetupBody.LightIntensityEditModifierEnabled = lightIntensityEditModifierEnabled;

            // This is the first colour of the first ColorArray, so both colors and
            // colors[0].Colors must be non-empty.
            inAppearanceController.Color = colors[0].Colors[0];

            // Set the layer of the new gameObject.
            inBody.SetLayerRecursively("Body Pool");

            // Gives the gameObject a more usable name in the Hierarchy.
            inBody.name = "Star: " + name;

            return inSetupBody;
        }

        // Returns an array of planet textures.
        public static Texture2D[] GetPlanetTextureArray(SimpleBody.BodySubType type) {
            // Only these nine surface subtypes map to a texture array. Any other subtype,
            // including Special and RockMeteor, returns null.
            switch (type) {
                case SimpleBody.BodySubType.Rocky:
                    return Bootstrap.GetInstance().Resources.Textures.Rocky;
                case SimpleBody.BodySubType.Terra:
                    return Bootstrap.GetInstance().Resources.Textures.Terrestrial;
                case SimpleBody.BodySubType.Desert:
                    return Bootstrap.GetInstance().Resources.Textures.Desert;
                case SimpleBody.BodySubType.Swamp:
                    return Bootstrap.GetInstance().Resources.Textures.Swamp;
                case SimpleBody.BodySubType.Tundra:
                    return Bootstrap.GetInstance().Resources.Textures.Tundra;
                case SimpleBody.BodySubType.Ice:
                    return Bootstrap.GetInstance().Resources.Textures.Ice;
                case SimpleBody.BodySubType.Lava:
                    return Bootstrap.GetInstance().Resources.Textures.Lava;
                case SimpleBody.BodySubType.Ocean:
                    return Bootstrap.GetInstance().Resources.Textures.Ocean;
                case SimpleBody.BodySubType.Alien:
                    return Bootstrap.GetInstance().Resources.Textures.Alien;
                default:
                    return null;
            }
        }

        // Proxy function for the adding of terrestrial planets.
        public static void GenerateTerrestrialPlanet() {
            ColorArray color = new ColorArray();
            GeneratePlanet(System.DateTime.Now.Ticks, false, "Terrestrial Planet", true, SimpleBody.BodyType.Planet,
                SimpleBody.BodySubType.Terra, true, 1, true, true, 1, true, true, true, true, true, 1, true, true, 0, true,
                true, null, true, new ColorArray[] { color }, color, true, true, 1, 1, Color.white, Color.white,
                Color.white, 1, 1, 1, Random.Range(0, int.MaxValue));
        }
    }
}
