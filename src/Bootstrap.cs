/*
 * Bootstrap's Awake makes it the static instance and builds the shared ResourcesContainer, a
 * Settings with labels enabled, a Game object and that Game's Camera. Other code reaches them
 * through GetInstance, which returns null until Awake has run.
 */
using UnityEngine;
using uk.co.brirodex.pocketuniverse.game;
using uk.co.brirodex.pocketuniverse.resources;

namespace uk.co.brirodex.pocketuniverse {
    // The start: the scene's one object, woken by the engine.
    public class Bootstrap : MonoBehaviour {
        private static Bootstrap instance;

        public ResourcesContainer Resources;

        public Settings Settings;

        public Game Game;

        public static Bootstrap GetInstance() {
            return instance;
        }

        private void Awake() {
            instance = this;
            Resources = new ResourcesContainer();
            Settings = new Settings();
            Settings.LabelsEnabled = true;
            Game = new GameObject("Game").AddComponent<Game>();
            Game.Camera = new GameObject("Main Camera").AddComponent<Camera>();
        }
    }
}
