/*
 * Checks that the Bootstrap woken in Scene's constructor is what GetInstance returns, with
 * resources, labels on and a Camera.
 */
using UnityEngine;
using Xunit;
using uk.co.brirodex.pocketuniverse;

namespace Tests {
    public class BootstrapTests : Scene {
        [Fact]
        public void WokenBootstrapIsTheInstanceWithResourcesSettingsAndCamera() {
            Assert.Same(Bootstrap, Bootstrap.GetInstance());
            Assert.NotNull(Bootstrap.Resources);
            Assert.True(Bootstrap.Settings.LabelsEnabled);
            Assert.IsType<Camera>(Bootstrap.Game.Camera);
        }
    }
}
