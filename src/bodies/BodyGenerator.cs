/*
 * Builds the game's bodies, meaning meteors, moons, planets, gas giants and stars, as Unity
 * objects, spreading the work over several frames with coroutines run on the Bootstrap instance.
 * Moons, planets and gas giants start from a bare sphere object made by the shared GenerateAsync
 * builder. Meteors and stars instead clone a prefab model picked with the seeded random generator.
 * Each type's coroutine then links its appearance controller, destruction handler, event handler
 * and body, restores the saved properties, sets up visuals, moves the whole hierarchy to the "Body
 * Pool" layer and passes the body to the caller's callback.
 */
using UnityEngine;
using uk.co.brirodex.pocketuniverse.resources;
using uk.co.brirodex.pocketuniverse.resources.prefabs;
using uk.co.brirodex.pocketuniverse.game.bodies.planets;
using UnityEngine.Events;
using System.Collections;

namespace uk.co.brirodex.pocketuniverse.game.bodies {
    /// <summary>
    /// Holds no fields, so several bodies can be built at the same time. The only state they share
    /// is UnityEngine.Random, which is why every seeded pick here comes directly after its
    /// InitState call.
    /// </summary>
    public static class BodyGenerator {
        /// <summary>
        /// Base builder for sphere bodies. It creates an empty object, adds spin, trigger collider,
        /// renderer, filter, journal, trail and name overlay, one per frame, and passes the object
        /// to callback. It leaves the mesh filter empty and the renderer without materials; the
        /// atmosphere overload or the gas-giant coroutine fills them.
        /// </summary>
        private static IEnumerator GenerateAsync(UnityAction<GameObject> callback) {
            GameObject obj = new GameObject("Generated Body");
            // The layer name must exist in the project's layer settings, because NameToLayer
            // returns -1 for an unknown name.
            obj.layer = LayerMask.NameToLayer("Body Pool");
            // The new object has no parent, so its local position is also its world position. The
            // body therefore starts at the world origin until a caller moves it.
            obj.transform.localPosition = Vector3.zero;

            // Each WaitForEndOfFrame hands control back to Unity until the frame has rendered, so
            // the next component is added at the end of a frame rather than all at once.
            yield return new WaitForEndOfFrame();

            BodySpin simpleSpin = obj.AddComponent<BodySpin>();
            // The spin component is set to Unity's local rotation space, Space.Self, instead of
            // world space.
            simpleSpin.RotationSpace = Space.Self;

            yield return new WaitForEndOfFrame();

            SphereCollider collider = obj.AddComponent<SphereCollider>();

            collider.radius = 0.5f;
            // A trigger collider raises trigger events for scripts but does not push other
            // colliders away. Its 0.5 radius is in local units, so it scales with the object's
            // transform.
            collider.isTrigger = true;

            yield return new WaitForEndOfFrame();

            // The renderer is added with no materials. Moons and planets get theirs from the
            // atmosphere overload, and gas giants get theirs in their own coroutine.
            obj.AddComponent<MeshRenderer>();

            yield return new WaitForEndOfFrame();

            // The filter is added without a mesh. It receives the cube sphere or the simple sphere
            // later, depending on the body type.
            obj.AddComponent<MeshFilter>();

            yield return new WaitForEndOfFrame();

            // Sphere bodies get their journal handler here. The meteor and star paths add their
            // own because they do not use this builder.
            obj.AddComponent<JournalEntryHandler>();

            yield return new WaitForEndOfFrame();

            // The star path adds the trail and name overlay itself, and the meteor path never adds
            // them.
            obj.AddComponent<BodyTrail>();

            yield return new WaitForEndOfFrame();

            obj.AddComponent<BodyNameOverlay>();

            yield return new WaitForEndOfFrame();
            
            // The object reaches the callback without any body component. The type-specific
            // coroutine adds PlanetBody or GasGiantBody afterwards.
            callback(obj);
        }

        /// <summary>
        /// Runs the base builder and then gives the object the cube-sphere mesh. It adds one fresh
        /// planet material, plus an atmosphere material when atmosphere is true. Moons always pass
        /// true and planets pass their own flag; gas giants skip this overload.
        /// </summary>
        private static IEnumerator GenerateAsync(bool atmosphere, UnityAction<GameObject> callback) {
            // Yielding on StartCoroutine suspends this coroutine until the inner one ends. The
            // delegate runs inside the inner coroutine, so the caller's callback has already fired
            // by the time this coroutine resumes and finishes.
            yield return Bootstrap.GetInstance().StartCoroutine(GenerateAsync(delegate(GameObject obj) {
                ResourcesContainer resources = Bootstrap.GetInstance().Resources;

                MeshFilter filter = obj.GetComponent<MeshFilter>();
                MeshRenderer renderer = obj.GetComponent<MeshRenderer>();

                filter.mesh = resources.Meshes.CubeSphere;

                // new Material copies the shared asset, so one body's texture and shader changes
                // do not reach other bodies. Index 0 is always the planet material, and later
                // texturing binds only to materials[0].
                renderer.materials = !atmosphere ? new Material[]{
                    new Material(resources.Materials.Planet)
                } : new Material[]{
                    new Material(resources.Materials.Planet),
                    new Material(resources.Materials.Atmosphere)
                };
                // Only the planet material's shader is replaced with the active planet shader. The
                // atmosphere material keeps the shader of its asset.
                renderer.materials[0].shader = resources.Materials.ActivePlanetShader;

                // The caller's callback runs only after both the mesh and the materials are in
                // place.
                callback(obj);
            }));
        }

        // METEORS

        public static void GenerateMeteorAsync(long createdAt, bool isLaunched, string name, SimpleBody.BodyType type, SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled, bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled, bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed, bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled, bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, int seed, UnityAction<SimpleBody> callback) {
            // Returns immediately, and the finished meteor arrives later through callback. The
            // coroutine belongs to the Bootstrap instance, so it halts if that object is disabled
            // or destroyed. In that case callback never runs and the half-built clone stays in the
            // scene.
            Bootstrap.GetInstance().StartCoroutine(GenerateMeteorCoroutine(createdAt, isLaunched, name, type, subType, massModifierEnabled, mass, massEditModifierEnabled, densityModifierEnabled, density, densityEditModifierEnabled, positionLockedModifierEnabled, isPositionLocked, positionLockedEditModifierEnabled, spinSpeedModifierEnabled, spinSpeed, spinSpeedEditModifierEnabled, spinAngleModifierEnabled, spinAngle, spinAngleEditModifierEnabled, ringColorModifierEnabled, ringColor, ringColorEditModifierEnabled, seed, callback));
        }

        /// <summary>
        /// Meteors are cloned from a prefab that must already carry MeteorBody,
        /// StandardDestructionHandler, MeteorAppearanceController and BodySpin. These are fetched
        /// with GetComponent rather than added, so if MeteorBody is missing, the first property
        /// assignment throws a NullReferenceException.
        /// </summary>
        private static IEnumerator GenerateMeteorCoroutine(long createdAt, bool isLaunched, string name, SimpleBody.BodyType type, SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled, bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled, bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed, bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled, bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, int seed, UnityAction<SimpleBody> callback) {
            // Seeding happens before the first yield, so the model pick just below follows this
            // seed with no other coroutine drawing in between. The same seed, subtype and model
            // lists give the same model.
            Random.InitState(seed);

            ResourcesContainer resources = Bootstrap.GetInstance().Resources;

            GameObject obj = null;
            // Any subtype other than RockMeteor gets an ice model, not only an ice subtype.
            if(subType == SimpleBody.BodySubType.RockMeteor)
                obj = Object.Instantiate(resources.Prefabs.BodyPrefabs.RockMeteorBodyModels.Random());
            else
                obj = Object.Instantiate(resources.Prefabs.BodyPrefabs.IceMeteorBodyModels.Random());
            // Moves the clone and all of its current children to the pool layer. It is repeated at
            // the end because the destruction particles are parented only after this point.
            BriroDexExtensions.SetLayerRecursively(obj, "Body Pool");
            obj.AddComponent<JournalEntryHandler>();

            yield return new WaitForEndOfFrame();

            GameObject destructionParticlesObj = Object.Instantiate(resources.Prefabs.BodyPrefabs.PlanetDestructionParticles);
            // Passing false to SetParent keeps the prefab's local offset relative to the body, so
            // the particles stay with the body wherever it is.
            destructionParticlesObj.transform.SetParent(obj.transform, false);
            // The particle prefab needs a ParticleSystem on its root object, because GetComponent
            // does not search children.
            ParticleSystem destructionParticles = destructionParticlesObj.GetComponent<ParticleSystem>();

            yield return new WaitForEndOfFrame();

            // This is the only new behaviour component in the meteor path. Everything else it
            // links comes from the prefab.
            MeteorEventHandler eventHandler = obj.AddComponent<MeteorEventHandler>();

            yield return new WaitForEndOfFrame();

            StandardDestructionHandler destructionHandler = obj.GetComponent<StandardDestructionHandler>();
            MeteorBody body = obj.GetComponent<MeteorBody>();

            body.Type = type;
            body.SubType = subType;
            // Must run after the controller and handlers exist, since it receives them. The
            // handlers' own Initialize calls below then receive the body.
            body.Initialize(
                obj.GetComponent<MeteorAppearanceController>(),
                eventHandler,
                destructionHandler,
                obj.GetComponent<BodySpin>()
            );

            yield return new WaitForEndOfFrame();

            // The Roche handler is cloned as a separate root object, not a child of the body, so
            // moving or relayering the body does not carry it along. In this path, only the
            // destruction handler gets a reference to it.
            GameObject rocheHandlerObj = Object.Instantiate(resources.Prefabs.BodyPrefabs.RocheHandler);

            RocheLimitHandler rocheHandler = rocheHandlerObj.GetComponent<RocheLimitHandler>();
            destructionHandler.Initialize(body, destructionParticles, rocheHandler);
            eventHandler.Initialize(body);

            yield return new WaitForEndOfFrame();

            // Restores the saved state. In each modifier group the enabled flag and the edit flag
            // are assigned before the value itself.
            body.Name = name;
            body.IsLaunched = isLaunched;
            body.CreatedAt = createdAt;
            body.MassModifierEnabled = massModifierEnabled;
            body.MassEditModifierEnabled = massEditModifierEnabled;
            body.Mass = mass;
            body.DensityModifierEnabled = densityModifierEnabled;
            body.DensityEditModifierEnabled = densityEditModifierEnabled;
            body.Density = density;
            body.PositionLockedModifierEnabled = positionLockedModifierEnabled;
            body.PositionLockedEditModifierEnabled = positionLockedEditModifierEnabled;
            body.IsPositionLocked = isPositionLocked;
            body.SpinSpeedModifierEnabled = spinSpeedModifierEnabled;
            body.SpinSpeedEditModifierEnabled = spinSpeedEditModifierEnabled;
            body.SpinSpeed = spinSpeed;
            body.SpinAngleModifierEnabled = spinAngleModifierEnabled;
            body.SpinAngleEditModifierEnabled = spinAngleEditModifierEnabled;
            body.SpinAngle = spinAngle;
            body.RingColorModifierEnabled = ringColorModifierEnabled;
            body.RingColorEditModifierEnabled = ringColorEditModifierEnabled;
            body.RingColor = ringColor;
            body.Seed = seed;
            eventHandler.Initialize(body);

            // Runs only after every saved property has been assigned, and CalculateSize comes
            // last.
            body.AppearanceController.Initialize(body, 0);
            body.AppearanceController.CalculateSize(1f);

            yield return new WaitForEndOfFrame();

            // This second pass also reaches the destruction particles, which were parented after
            // the first pass.
            BriroDexExtensions.SetLayerRecursively(obj, "Body Pool");

            // Meteor objects keep the clone's name. Unlike the other types, they get no name
            // prefix.
            callback(body);
        }

        // MOONS

        public static void GenerateMoonAsync(long createdAt,
        bool isLaunched, string name, SimpleBody.BodyType type, SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled, bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled, bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed, bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled, bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors, ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, float seaLevel, float atmosphereThickness, Color cloudColor, Color lavaColor, Color iceColor, float temperature, float bumpStrength, float iceCapStrength, int seed, UnityAction<SimpleBody> callback) {
            // Moons always get the atmosphere material. The two coroutines run back to back, with
            // the moon coroutine started from the first one's callback and given the prepared
            // object.
            Bootstrap.GetInstance().StartCoroutine(GenerateAsync(true, delegate(GameObject obj) {
                Bootstrap.GetInstance().StartCoroutine(GenerateMoonCoroutine(createdAt, isLaunched, name, type, subType, massModifierEnabled, mass, massEditModifierEnabled, densityModifierEnabled, density, densityEditModifierEnabled, positionLockedModifierEnabled, isPositionLocked, positionLockedEditModifierEnabled, spinSpeedModifierEnabled, spinSpeed, spinSpeedEditModifierEnabled, spinAngleModifierEnabled, spinAngle, spinAngleEditModifierEnabled, ringColorModifierEnabled, ringColor, ringColorEditModifierEnabled, colors, color, colorModifierEnabled, colorEditModifierEnabled, seaLevel, atmosphereThickness, cloudColor, lavaColor, iceColor, temperature, bumpStrength, iceCapStrength, seed, callback, obj));
            }));
        }

        /// <summary>
        /// Turns the sphere object into a moon. It uses the planet body and view types with a
        /// MoonEventHandler, and takes its secondary texture from the moon texture set whatever its
        /// subType.
        /// </summary>
        private static IEnumerator GenerateMoonCoroutine(long createdAt,
        bool isLaunched, string name, SimpleBody.BodyType type, SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled, bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled, bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed, bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled, bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors, ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, float seaLevel, float atmosphereThickness, Color cloudColor, Color lavaColor, Color iceColor, float temperature, float bumpStrength, float iceCapStrength, int seed, UnityAction<SimpleBody> callback, GameObject obj) {

            ResourcesContainer resources = Bootstrap.GetInstance().Resources;

            // Fetched once. Its materials were built by the atmosphere overload, so materials[0]
            // is the planet material that receives the textures.
            MeshRenderer renderer = obj.GetComponent<MeshRenderer>();

            // Add components

            PlanetAppearanceController view = obj.AddComponent<PlanetAppearanceController>();

            yield return new WaitForEndOfFrame();

            // Destruction Particles
            GameObject destructionParticlesObj = Object.Instantiate(resources.Prefabs.BodyPrefabs.PlanetDestructionParticles);
            destructionParticlesObj.transform.SetParent(obj.transform, false);
            // The particle prefab needs a ParticleSystem on its root, because GetComponent does
            // not search child objects.
            ParticleSystem destructionParticles = destructionParticlesObj.GetComponent<ParticleSystem>();

            yield return new WaitForEndOfFrame();

            // Added rather than fetched, because the base object has no destruction handler.
            StandardDestructionHandler destructionHandler = obj.AddComponent<StandardDestructionHandler>();

            yield return new WaitForEndOfFrame();

            MoonEventHandler eventHandler = obj.AddComponent<MoonEventHandler>();

            yield return new WaitForEndOfFrame();

            // The body is added after the controller and handlers, so body.Initialize can receive
            // all of them.
            PlanetBody body = obj.AddComponent<PlanetBody>();

            yield return new WaitForEndOfFrame();

            body.Type = type;
            body.SubType = subType;
            body.Initialize(
                view,
                eventHandler,
                destructionHandler,
                obj.GetComponent<BodySpin>()
            );

            yield return new WaitForEndOfFrame();

            // The event handler is given the body only after body.Initialize has linked the body
            // to it.
            eventHandler.Initialize(body);

            GameObject rocheHandlerObj = Object.Instantiate(resources.Prefabs.BodyPrefabs.RocheHandler);

            RocheLimitHandler rocheHandler = rocheHandlerObj.GetComponent<RocheLimitHandler>();
            // The Roche handler clone stays a separate root object. It is passed only to the
            // destruction handler.
            destructionHandler.Initialize(body, destructionParticles, rocheHandler);

            yield return new WaitForEndOfFrame();

            // Restores the saved state after all linking is done. Each group sets its two flags
            // before its value.
            body.Name = name;
            body.IsLaunched = isLaunched;
            body.CreatedAt = createdAt;
            body.MassModifierEnabled = massModifierEnabled;
            body.MassEditModifierEnabled = massEditModifierEnabled;
            body.Mass = mass;
            body.DensityModifierEnabled = densityModifierEnabled;
            body.DensityEditModifierEnabled = densityEditModifierEnabled;
            body.Density = density;
            body.PositionLockedModifierEnabled = positionLockedModifierEnabled;
            body.PositionLockedEditModifierEnabled = positionLockedEditModifierEnabled;
            body.IsPositionLocked = isPositionLocked;
            body.SpinSpeedModifierEnabled = spinSpeedModifierEnabled;
            body.SpinSpeedEditModifierEnabled = spinSpeedEditModifierEnabled;
            body.SpinSpeed = spinSpeed;
            body.SpinAngleModifierEnabled = spinAngleModifierEnabled;
            body.SpinAngleEditModifierEnabled = spinAngleEditModifierEnabled;
            body.SpinAngle = spinAngle;
            body.RingColorModifierEnabled = ringColorModifierEnabled;
            body.RingColorEditModifierEnabled = ringColorEditModifierEnabled;
            body.RingColor = ringColor;
            body.Seed = seed;
            body.ColorModifierEnabled = colorModifierEnabled;
            body.ColorEditModifierEnabled = colorEditModifierEnabled;
            // Colors holds the body's palettes. Color is set from the separate color argument, not
            // picked out of Colors.
            body.Colors = colors;
            body.Color = color;

            // Init textures
            yield return new WaitForEndOfFrame();

            // A blank texture 1 pixel wide and 512 pixels tall, used as slot 0 (_MainTex). Nothing
            // here writes its pixels, and a new one is allocated for every body.
            Texture2D mainTex = new Texture2D(1, 512);
            
            yield return new WaitForEndOfFrame();
            
            // Seeded just before the pick, so other bodies built in the same frames draw nothing in
            // between.
            Random.InitState(seed);
            // Every moon draws from the moon set whatever its subtype, so Textures.Moon must not
            // be empty.
            Texture2D secondaryTex = resources.Textures.Moon.Random();
            // Always the first detail texture, whatever the seed. Textures.Detail must hold at
            // least one entry.
            Texture2D detailTex = resources.Textures.Detail[0];

            yield return new WaitForEndOfFrame();

            BodyTexturer texturer = obj.AddComponent<BodyTexturer>();
            // Cube-sphere mapping matches the CubeSphere mesh set by the atmosphere overload. Gas
            // giants pair simple-sphere mapping with their SimpleSphere mesh.
            texturer.Initialize(BodyTexturer.CoordinateMapping.CubeSphereMapped);

            yield return new WaitForEndOfFrame();

            // The order of these Add calls sets the indices that ApplyTexture uses below: 0 for
            // main, 1 for secondary, 2 for detail. Reordering them would bind textures to the
            // wrong shader properties.
            texturer.Textures.Add(mainTex);
            texturer.Textures.Add(secondaryTex);
            texturer.Textures.Add(detailTex);

            // Only the first material is textured. The atmosphere material at index 1 gets none of
            // these textures.
            texturer.ApplyTexture(renderer.materials[0], "_MainTex", 0);
            texturer.ApplyTexture(renderer.materials[0], "_SecondaryTex", 1);
            texturer.ApplyTexture(renderer.materials[0], "_DetailTex", 2);

            yield return new WaitForEndOfFrame();

            // The view is initialized with the texturer and seed before its levels and colors are
            // set. Temperature is set on the body, not on the view.
            view.Initialize(body, texturer, seed);
            view.SeaLevel = seaLevel;
            view.CloudColor = cloudColor;
            view.LavaColor = lavaColor;
            view.IceColor = iceColor;
            body.Temperature = temperature;
            view.ColorArray = color;
            view.AtmosphereThickness = atmosphereThickness;

            yield return new WaitForEndOfFrame();

            // The final relayer reaches the destruction particles, which the base builder's
            // root-only layer assignment did not cover.
            BriroDexExtensions.SetLayerRecursively(obj, "Body Pool");
            // The prefix marks the body type in the object's name.
            obj.name = "Moon: " + name;

            callback(body);
        }

        // PLANETS

        public static void GeneratePlanetAsync(long createdAt,
        bool isLaunched, string name, bool atmosphere, SimpleBody.BodyType type, SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled, bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled, bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed, bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled, bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors, ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, float seaLevel, float atmosphereThickness, Color cloudColor, Color lavaColor, Color iceColor, float temperature, float bumpStrength, float iceCapStrength, int seed, UnityAction<SimpleBody> callback) {
            // Unlike moons, planets pass the caller's atmosphere flag, so they end up with one or
            // two materials.
            Bootstrap.GetInstance().StartCoroutine(GenerateAsync(atmosphere, delegate(GameObject obj) {
                Bootstrap.GetInstance().StartCoroutine(GeneratePlanetCoroutine(createdAt, isLaunched, name, atmosphere, type, subType, massModifierEnabled, mass, massEditModifierEnabled, densityModifierEnabled, density, densityEditModifierEnabled, positionLockedModifierEnabled, isPositionLocked, positionLockedEditModifierEnabled, spinSpeedModifierEnabled, spinSpeed, spinSpeedEditModifierEnabled, spinAngleModifierEnabled, spinAngle, spinAngleEditModifierEnabled, ringColorModifierEnabled, ringColor, ringColorEditModifierEnabled, colors, color, colorModifierEnabled, colorEditModifierEnabled, seaLevel, atmosphereThickness, cloudColor, lavaColor, iceColor, temperature, bumpStrength, iceCapStrength, seed, callback, obj));
            }));
        }

        /// <summary>
        /// Follows the moon build step for step. It differs only in the PlanetEventHandler, the
        /// optional atmosphere material and a secondary texture chosen from the set
        /// GetPlanetTextureArray maps to subType.
        /// </summary>
        private static IEnumerator GeneratePlanetCoroutine(long createdAt,
        bool isLaunched, string name, bool atmosphere, SimpleBody.BodyType type, SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled, bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled, bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed, bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled, bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors, ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, float seaLevel, float atmosphereThickness, Color cloudColor, Color lavaColor, Color iceColor, float temperature, float bumpStrength, float iceCapStrength, int seed, UnityAction<SimpleBody> callback, GameObject obj) {

            ResourcesContainer resources = Bootstrap.GetInstance().Resources;

            // materials[0] is the planet material whether or not atmosphere added a second entry.
            MeshRenderer renderer = obj.GetComponent<MeshRenderer>();

            // Add components

            PlanetAppearanceController view = obj.AddComponent<PlanetAppearanceController>();

            yield return new WaitForEndOfFrame();

            // Destruction Particles
            GameObject destructionParticlesObj = Object.Instantiate(resources.Prefabs.BodyPrefabs.PlanetDestructionParticles);
            destructionParticlesObj.transform.SetParent(obj.transform, false);
            ParticleSystem destructionParticles = destructionParticlesObj.GetComponent<ParticleSystem>();

            yield return new WaitForEndOfFrame();

            StandardDestructionHandler destructionHandler = obj.AddComponent<StandardDestructionHandler>();

            yield return new WaitForEndOfFrame();

            // This event handler is what mainly sets planets apart from moons.
            PlanetEventHandler eventHandler = obj.AddComponent<PlanetEventHandler>();

            yield return new WaitForEndOfFrame();

            PlanetBody body = obj.AddComponent<PlanetBody>();

            yield return new WaitForEndOfFrame();

            body.Type = type;
            body.SubType = subType;
            body.Initialize(                
                view,
                eventHandler,
                destructionHandler,
                obj.GetComponent<BodySpin>()
            );

            yield return new WaitForEndOfFrame();

            // The event handler receives the body only after body.Initialize has run.
            eventHandler.Initialize(body);

            GameObject rocheHandlerObj = Object.Instantiate(resources.Prefabs.BodyPrefabs.RocheHandler);

            RocheLimitHandler rocheHandler = rocheHandlerObj.GetComponent<RocheLimitHandler>();
            // The Roche handler stays an unparented root clone, reachable here only through the
            // destruction handler.
            destructionHandler.Initialize(body, destructionParticles, rocheHandler);

            yield return new WaitForEndOfFrame();

            // Restores the saved state, with each group's two flags assigned before its value.
            body.Name = name;
            body.IsLaunched = isLaunched;
            body.CreatedAt = createdAt;
            body.MassModifierEnabled = massModifierEnabled;
            body.MassEditModifierEnabled = massEditModifierEnabled;
            body.Mass = mass;
            body.DensityModifierEnabled = densityModifierEnabled;
            body.DensityEditModifierEnabled = densityEditModifierEnabled;
            body.Density = density;
            body.PositionLockedModifierEnabled = positionLockedModifierEnabled;
            body.PositionLockedEditModifierEnabled = positionLockedEditModifierEnabled;
            body.IsPositionLocked = isPositionLocked;
            body.SpinSpeedModifierEnabled = spinSpeedModifierEnabled;
            body.SpinSpeedEditModifierEnabled = spinSpeedEditModifierEnabled;
            body.SpinSpeed = spinSpeed;
            body.SpinAngleModifierEnabled = spinAngleModifierEnabled;
            body.SpinAngleEditModifierEnabled = spinAngleEditModifierEnabled;
            body.SpinAngle = spinAngle;
            body.RingColorModifierEnabled = ringColorModifierEnabled;
            body.RingColorEditModifierEnabled = ringColorEditModifierEnabled;
            body.RingColor = ringColor;
            body.Seed = seed;
            body.ColorModifierEnabled = colorModifierEnabled;
            body.ColorEditModifierEnabled = colorEditModifierEnabled;
            body.Colors = colors;
            body.Color = color;

            // Init textures
            yield return new WaitForEndOfFrame();

            // The same blank 1 by 512 main texture as for moons, created new for each planet.
            Texture2D mainTex = new Texture2D(1, 512);

            yield return new WaitForEndOfFrame();

            // Seeded just before the pick, as for moons.
            Random.InitState(seed);
            // For example, subtype Desert draws from Textures.Desert, while an unmapped subtype
            // such as Special falls back to Textures.Terrestrial. The chosen array must not be
            // empty.
            Texture2D secondaryTex = GetPlanetTextureArray(subType).Random();
            // Always the first detail texture, whatever the subtype.
            Texture2D detailTex = resources.Textures.Detail[0];

            yield return new WaitForEndOfFrame();

            yield return new WaitForEndOfFrame();

            BodyTexturer texturer = obj.AddComponent<BodyTexturer>();

            yield return new WaitForEndOfFrame();

            // Cube-sphere mapping again, matching the mesh from the atmosphere overload.
            texturer.Initialize(BodyTexturer.CoordinateMapping.CubeSphereMapped);

            yield return new WaitForEndOfFrame();

            // Add order fixes slots 0, 1 and 2, which the ApplyTexture calls below rely on.
            texturer.Textures.Add(mainTex);
            texturer.Textures.Add(secondaryTex);
            texturer.Textures.Add(detailTex);

            // Only materials[0] is textured. With atmosphere on, materials[1] is left as its
            // atmosphere material.
            texturer.ApplyTexture(renderer.materials[0], "_MainTex", 0);
            texturer.ApplyTexture(renderer.materials[0], "_SecondaryTex", 1);
            texturer.ApplyTexture(renderer.materials[0], "_DetailTex", 2);

            yield return new WaitForEndOfFrame();

            // Initialized with body, texturer and seed before its other values are set.
            view.Initialize(body, texturer, seed);
            view.SeaLevel = seaLevel;
            view.CloudColor = cloudColor;
            view.LavaColor = lavaColor;
            view.IceColor = iceColor;
            body.Temperature = temperature;
            view.ColorArray = color;
            view.AtmosphereThickness = atmosphereThickness;

            yield return new WaitForEndOfFrame();

            BriroDexExtensions.SetLayerRecursively(obj, "Body Pool");
            // The prefix marks the object as a planet.
            obj.name = "Planet: " + name;

            callback(body);
        }

        // GAS GIANTS

        public static void GenerateGasGiantAsync(long createdAt,
        bool isLaunched, string name, SimpleBody.BodyType type, SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled, bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled, bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed, bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled, bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors, ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, bool layersModifierEnabled, int layers, bool layersEditModifierEnabled, float turbulence, float turbulenceSpeed, float temperature, int seed, UnityAction<SimpleBody> callback) {
            // Uses the bare base builder rather than the atmosphere overload, because this
            // coroutine sets its own mesh and two materials.
            Bootstrap.GetInstance().StartCoroutine(GenerateAsync(delegate(GameObject obj) {
                Bootstrap.GetInstance().StartCoroutine(GenerateGasGiantCoroutine(createdAt, isLaunched, name, type, subType, massModifierEnabled, mass, massEditModifierEnabled, densityModifierEnabled, density, densityEditModifierEnabled, positionLockedModifierEnabled, isPositionLocked, positionLockedEditModifierEnabled, spinSpeedModifierEnabled, spinSpeed, spinSpeedEditModifierEnabled, spinAngleModifierEnabled, spinAngle, spinAngleEditModifierEnabled, ringColorModifierEnabled, ringColor, ringColorEditModifierEnabled, colors, color, colorModifierEnabled, colorEditModifierEnabled, layersModifierEnabled, layers, layersEditModifierEnabled, turbulence, turbulenceSpeed, temperature, seed, callback, obj));
            }));
        }

        /// <summary>
        /// Builds a gas giant on the bare base object. It gives the object its own material pair
        /// and the simple sphere mesh, then links GasGiantBody, GasGiantAppearanceController and
        /// GasGiantEventHandler.
        /// </summary>
        private static IEnumerator GenerateGasGiantCoroutine(long createdAt,
        bool isLaunched, string name, SimpleBody.BodyType type, SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled, bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled, bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed, bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled, bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors, ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, bool layersModifierEnabled, int layers, bool layersEditModifierEnabled, float turbulence, float turbulenceSpeed, float temperature, int seed, UnityAction<SimpleBody> callback, GameObject obj) {

            ResourcesContainer resources = Bootstrap.GetInstance().Resources;

            MeshRenderer renderer = obj.GetComponent<MeshRenderer>();
            MeshFilter filter = obj.GetComponent<MeshFilter>();

            // Only the Special subtype swaps the first material for the extra-body gas-giant
            // material. The atmosphere material is always second.
            if(subType == SimpleBody.BodySubType.Special) {
                renderer.materials = new Material[]{
                    new Material(resources.Materials.ExtraBodyGasGiant),
                    new Material(resources.Materials.Atmosphere)
                };
            } else {
                renderer.materials = new Material[]{
                    new Material(resources.Materials.GasGiant),
                    new Material(resources.Materials.Atmosphere)
                };
            }

            // The base builder left the filter empty, so this simple sphere is the gas giant's
            // only mesh.
            filter.mesh = resources.Meshes.SimpleSphere;

            yield return new WaitForEndOfFrame();

            // A gas-giant appearance controller takes the place of the planet one.
            GasGiantAppearanceController view = obj.AddComponent<GasGiantAppearanceController>();

            yield return new WaitForEndOfFrame();

            // Destruction Particles
            GameObject destructionParticlesObj = Object.Instantiate(resources.Prefabs.BodyPrefabs.GasGiantDestructionParticles);
            destructionParticlesObj.transform.SetParent(obj.transform, false);
            // Gas giants use their own destruction-particle prefab, which needs a ParticleSystem
            // on its root.
            ParticleSystem destructionParticles = destructionParticlesObj.GetComponent<ParticleSystem>();

            yield return new WaitForEndOfFrame();

            // Added rather than fetched, because the base object has no destruction handler.
            StandardDestructionHandler destructionHandler = obj.AddComponent<StandardDestructionHandler>();

            yield return new WaitForEndOfFrame();

            GasGiantEventHandler eventHandler = obj.AddComponent<GasGiantEventHandler>();

            yield return new WaitForEndOfFrame();

            // The body is created here so the destruction handler can be given it straight away.
            GasGiantBody body = obj.AddComponent<GasGiantBody>();

            GameObject rocheHandlerObj = Object.Instantiate(resources.Prefabs.BodyPrefabs.RocheHandler);
            RocheLimitHandler rocheHandler = rocheHandlerObj.GetComponent<RocheLimitHandler>();
            // Here the destruction handler is initialized before body.Initialize, so it receives a
            // body that is not yet linked to its controller and handlers.
            destructionHandler.Initialize(body, destructionParticles, rocheHandler);

            yield return new WaitForEndOfFrame();

            body.Type = type;
            body.SubType = subType;
            body.Initialize(
                view,
                eventHandler,
                destructionHandler,
                obj.GetComponent<BodySpin>()
            );

            yield return new WaitForEndOfFrame();

            // The event handler is given the body after body.Initialize has run.
            eventHandler.Initialize(body);

            yield return new WaitForEndOfFrame();

            // Restores the saved state; layer count and its flags are extra to the planet set.
            body.Name = name;
            body.IsLaunched = isLaunched;
            body.CreatedAt = createdAt;
            body.MassModifierEnabled = massModifierEnabled;
            body.MassEditModifierEnabled = massEditModifierEnabled;
            body.Mass = mass;
            body.DensityModifierEnabled = densityModifierEnabled;
            body.DensityEditModifierEnabled = densityEditModifierEnabled;
            body.Density = density;
            body.PositionLockedModifierEnabled = positionLockedModifierEnabled;
            body.PositionLockedEditModifierEnabled = positionLockedEditModifierEnabled;
            body.IsPositionLocked = isPositionLocked;
            body.SpinSpeedModifierEnabled = spinSpeedModifierEnabled;
            body.SpinSpeedEditModifierEnabled = spinSpeedEditModifierEnabled;
            body.SpinSpeed = spinSpeed;
            body.SpinAngleModifierEnabled = spinAngleModifierEnabled;
            body.SpinAngleEditModifierEnabled = spinAngleEditModifierEnabled;
            body.SpinAngle = spinAngle;
            body.RingColorModifierEnabled = ringColorModifierEnabled;
            body.RingColorEditModifierEnabled = ringColorEditModifierEnabled;
            body.RingColor = ringColor;
            body.Seed = seed;
            body.ColorModifierEnabled = colorModifierEnabled;
            body.ColorEditModifierEnabled = colorEditModifierEnabled;
            body.Colors = colors;
            // Uses the first palette, so colors must hold at least one entry, or this throws
            // IndexOutOfRangeException.
            body.Color = colors[0];
            body.Layers = layers;
            body.LayersModifierEnabled = layersModifierEnabled;
            body.LayersEditModifierEnabled = layersEditModifierEnabled;

            // Init textures
            yield return new WaitForEndOfFrame();

            Texture2D mainTex = new Texture2D(1, 512);

            yield return new WaitForEndOfFrame();

            // Gas giants use two textures only, slot 0 main and slot 1 secondary. There is no
            // detail slot. Seeded just before the pick, as for moons.
            Random.InitState(seed);
            Texture2D secondaryTex = resources.Textures.GasGiant.Random();

            BodyTexturer texturer = obj.AddComponent<BodyTexturer>();
            // Simple-sphere mapping pairs with the SimpleSphere mesh set above.
            texturer.Initialize(BodyTexturer.CoordinateMapping.SimpleSphereMapped);

            yield return new WaitForEndOfFrame();

            texturer.Textures.Add(mainTex);
            // Only slots 0 and 1 exist, so only the two ApplyTexture calls below are valid.
            texturer.Textures.Add(secondaryTex);

            texturer.ApplyTexture(renderer.materials[0], "_MainTex", 0);
            texturer.ApplyTexture(renderer.materials[0], "_SecondaryTex", 1);

            yield return new WaitForEndOfFrame();

            view.Initialize(body, texturer, seed);
            body.Temperature = temperature;
            // The view gets the same first palette as body.Color.
            view.ColorArray = colors[0];
            // Turbulence values go straight to the view and are not stored on the body.
            view.Turbulence = turbulence;
            view.TurbulenceSpeed = turbulenceSpeed;

            yield return new WaitForEndOfFrame();

            BriroDexExtensions.SetLayerRecursively(obj, "Body Pool");
            obj.name = "Gas Giant: " + name;

            callback(body);
        }

        // STARS

        public static void GenerateStarAsync(long createdAt,
        bool isLaunched, string name, SimpleBody.BodyType type, SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled, bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled, bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed, bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled, bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors, ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, bool lightIntensityModifierEnabled, float lightIntensityModifier, bool lightIntensityEditModifierEnabled, bool temperatureModifierEnabled, float temperature, bool temperatureEditModifierEnabled, int seed, UnityAction<SimpleBody> callback) {
            // Returns immediately, and the finished star arrives later through callback. Like the
            // meteor path, it builds from a prefab rather than the base sphere builder.
            Bootstrap.GetInstance().StartCoroutine(GenerateStarCoroutine(createdAt, isLaunched, name, type, subType, massModifierEnabled, mass, massEditModifierEnabled, densityModifierEnabled, density, densityEditModifierEnabled, positionLockedModifierEnabled, isPositionLocked, positionLockedEditModifierEnabled, spinSpeedModifierEnabled, spinSpeed, spinSpeedEditModifierEnabled, spinAngleModifierEnabled, spinAngle, spinAngleEditModifierEnabled, ringColorModifierEnabled, ringColor, ringColorEditModifierEnabled, colors, color, colorModifierEnabled, colorEditModifierEnabled, lightIntensityModifierEnabled, lightIntensityModifier, lightIntensityEditModifierEnabled, temperatureModifierEnabled, temperature, temperatureEditModifierEnabled, seed, callback));
        }

        /// <summary>
        /// Stars are cloned from a random prefab that must carry StarAppearanceController, StarBody
        /// and BodySpin. The destruction particles and Roche particles come from the view rather
        /// than from new clones.
        /// </summary>
        private static IEnumerator GenerateStarCoroutine(long createdAt,
        bool isLaunched, string name, SimpleBody.BodyType type, SimpleBody.BodySubType subType, bool massModifierEnabled, float mass, bool massEditModifierEnabled, bool densityModifierEnabled, float density, bool densityEditModifierEnabled, bool positionLockedModifierEnabled, bool isPositionLocked, bool positionLockedEditModifierEnabled, bool spinSpeedModifierEnabled, float spinSpeed, bool spinSpeedEditModifierEnabled, bool spinAngleModifierEnabled, float spinAngle, bool spinAngleEditModifierEnabled, bool ringColorModifierEnabled, ColorArray ringColor, bool ringColorEditModifierEnabled, ColorArray[] colors, ColorArray color, bool colorModifierEnabled, bool colorEditModifierEnabled, bool lightIntensityModifierEnabled, float lightIntensityModifier, bool lightIntensityEditModifierEnabled, bool temperatureModifierEnabled, float temperature, bool temperatureEditModifierEnabled, int seed, UnityAction<SimpleBody> callback) {

            // As for meteors, the seed is set and the model is drawn before the first yield.
            Random.InitState(seed);

            ResourcesContainer resources = Bootstrap.GetInstance().Resources;

            // Picks from StarBodyModels with the seed just set, so the same seed and list give the
            // same model.
            GameObject obj = Object.Instantiate(resources.Prefabs.BodyPrefabs.StarBodyModels.Random());

            BriroDexExtensions.SetLayerRecursively(obj, "Body Pool");

            yield return new WaitForEndOfFrame();

            // Because stars skip the base builder, they add its journal, trail and overlay
            // components themselves.
            obj.AddComponent<JournalEntryHandler>();

            yield return new WaitForEndOfFrame();

            obj.AddComponent<BodyTrail>();

            yield return new WaitForEndOfFrame();

            obj.AddComponent<BodyNameOverlay>();

            yield return new WaitForEndOfFrame();

            // Fetched from the prefab, not added.
            StarAppearanceController view = obj.GetComponent<StarAppearanceController>();

            StandardDestructionHandler destructionHandler = obj.AddComponent<StandardDestructionHandler>();

            yield return new WaitForEndOfFrame();

            StarEventHandler eventHandler = obj.AddComponent<StarEventHandler>();

            yield return new WaitForEndOfFrame();

            // Fetched from the prefab. If it is missing, body is null and the property assignments
            // below throw.
            StarBody body = obj.GetComponent<StarBody>();

            body.Type = type;
            body.SubType = subType;
            body.Initialize(
                view,
                eventHandler,
                destructionHandler,
                obj.GetComponent<BodySpin>()
            );

            GameObject rocheHandlerObj = Object.Instantiate(resources.Prefabs.BodyPrefabs.RocheHandler);

            RocheLimitHandler rocheHandler = rocheHandlerObj.GetComponent<RocheLimitHandler>();
            // The view supplies the destruction particle system instead of a freshly cloned
            // prefab.
            destructionHandler.Initialize(body, view.DestructionParticles, rocheHandler);
            // Only the star path initializes the Roche handler directly, passing it the view's
            // Roche particles. The other generators only hand it to the destruction handler.
            rocheHandler.Initialize(body, view.RocheParticles);

            yield return new WaitForEndOfFrame();

            GameObject goldilocksObj = Object.Instantiate(resources.Prefabs.BodyPrefabs.GoldilocksZoneVisualizer);
            // Passing false to SetParent keeps the visualizer's local offsets, so it stays centred
            // relative to the star.
            goldilocksObj.transform.SetParent(obj.transform, false);
            GoldilocksZoneVisualizer goldilocks = goldilocksObj.GetComponent<GoldilocksZoneVisualizer>();
            goldilocks.Body = body;
            // The visualizer starts inactive, linked to the body, and is handed to the view in
            // Initialize below.
            goldilocksObj.SetActive(false);

            yield return new WaitForEndOfFrame();

            eventHandler.Initialize(body);

            body.Name = name;
            body.IsLaunched = isLaunched;
            body.CreatedAt = createdAt;
            body.MassModifierEnabled = massModifierEnabled;
            body.MassEditModifierEnabled = massEditModifierEnabled;
            body.Mass = mass;
            body.DensityModifierEnabled = densityModifierEnabled;
            body.DensityEditModifierEnabled = densityEditModifierEnabled;
            body.Density = density;
            body.PositionLockedModifierEnabled = positionLockedModifierEnabled;
            body.PositionLockedEditModifierEnabled = positionLockedEditModifierEnabled;
            body.IsPositionLocked = isPositionLocked;
            body.SpinSpeedModifierEnabled = spinSpeedModifierEnabled;
            body.SpinSpeedEditModifierEnabled = spinSpeedEditModifierEnabled;
            body.SpinSpeed = spinSpeed;
            body.SpinAngleModifierEnabled = spinAngleModifierEnabled;
            body.SpinAngleEditModifierEnabled = spinAngleEditModifierEnabled;
            body.SpinAngle = spinAngle;
            body.RingColorModifierEnabled = ringColorModifierEnabled;
            body.RingColorEditModifierEnabled = ringColorEditModifierEnabled;
            body.RingColor = ringColor;
            body.Seed = seed;
            body.AppearanceController.Initialize(body, 0);
            // Star temperature is set through SetTemperature, not the Temperature property the
            // other types use, and before its two flags.
            body.SetTemperature(temperature);
            body.TemperatureModifierEnabled = temperatureModifierEnabled;
            body.TemperatureEditModifierEnabled = temperatureEditModifierEnabled;
            body.ColorModifierEnabled = colorModifierEnabled;
            body.ColorEditModifierEnabled = colorEditModifierEnabled;
            body.Colors = colors;
            // The first palette must exist, and it must hold a first color, because view.Color
            // below reads colors[0].Colors[0]. For example, colors holding one palette with Colors
            // {white, yellow} gives body.Color that palette and view.Color white.
            body.Color = colors[0];

            // The view receives the seed and the Goldilocks visualizer only after the body's
            // colors and temperature are set.
            view.Initialize(body, seed, goldilocks);

            // The light intensity value is assigned before its two flags.
            body.LightIntensityModifier = lightIntensityModifier;
            body.LightIntensityModifierEnabled = lightIntensityModifierEnabled;
            body.LightIntensityEditModifierEnabled = lightIntensityEditModifierEnabled;
            view.Color = colors[0].Colors[0];

            yield return new WaitForEndOfFrame();

            // The final relayer also covers the parented Goldilocks visualizer and anything else
            // added under the star.
            BriroDexExtensions.SetLayerRecursively(obj, "Body Pool");
            obj.name = "Star: " + name;

            callback(body);
        }

        /// <summary>
        /// Maps a planet subtype to its texture set. Nine subtypes are mapped; any other value,
        /// such as Special or a meteor subtype, returns Textures.Terrestrial, the same array as
        /// Terra. Each call reads the current Bootstrap resources, with no caching here.
        /// </summary>
        public static Texture2D[] GetPlanetTextureArray(SimpleBody.BodySubType type) {
            switch(type) {
                case SimpleBody.BodySubType.Rocky: return Bootstrap.GetInstance().Resources.Textures.Rocky;
                case SimpleBody.BodySubType.Terra: return Bootstrap.GetInstance().Resources.Textures.Terrestrial;
                case SimpleBody.BodySubType.Desert: return Bootstrap.GetInstance().Resources.Textures.Desert;
                case SimpleBody.BodySubType.Swamp: return Bootstrap.GetInstance().Resources.Textures.Swamp;
                case SimpleBody.BodySubType.Tundra: return Bootstrap.GetInstance().Resources.Textures.Tundra;
                case SimpleBody.BodySubType.Ice: return Bootstrap.GetInstance().Resources.Textures.Ice;
                case SimpleBody.BodySubType.Lava: return Bootstrap.GetInstance().Resources.Textures.Lava;
                case SimpleBody.BodySubType.Ocean: return Bootstrap.GetInstance().Resources.Textures.Ocean;
                case SimpleBody.BodySubType.Alien: return Bootstrap.GetInstance().Resources.Textures.Alien;
                default: return Bootstrap.GetInstance().Resources.Textures.Terrestrial;
            }
        }
	}
}
