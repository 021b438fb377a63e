/*
 * Checks the text label made by a body's BodyNameOverlay: Initialize builds it once, the label
 * setting can hide it, and each EngineLoop frame sets its scale and facing until the body is
 * destroyed. Label fetches the overlay already on the generated body and initializes it by hand.
 */
using UnityEngine;
using Xunit;
using uk.co.brirodex.pocketuniverse.game;
using uk.co.brirodex.pocketuniverse.game.bodies;

namespace Tests {
    public class BodyNameOverlayTests : Scene {
        private static BodyNameOverlay Label(SimpleBody body) {
            BodyNameOverlay overlay = body.GetComponent<BodyNameOverlay>();
            overlay.Initialize();
            return overlay;
        }

        [Fact]
        public void LabelIsACentredWhiteChildWithTheBodysNameAboveIt() {
            SimpleBody planet = Planet(true, SimpleBody.BodySubType.Rocky);
            TextMesh name = Label(planet).Name;

            Assert.Equal(("Kepler", "Kepler"), (name.gameObject.name, name.text));
            Assert.Equal((TextAlignment.Center, TextAnchor.LowerCenter, 64), (name.alignment, name.anchor, name.fontSize));
            Assert.Equal(new Color(1, 1, 1, 0.7f), name.color);
            Assert.Equal(3005, name.GetComponent<MeshRenderer>().material.renderQueue);
            Assert.Same(planet.transform, name.transform.parent);
            Assert.Equal(new Vector3(0, 0.65f, 0), name.transform.localPosition);
            Assert.True(name.gameObject.activeSelf);

            // A second Initialize must reuse the label: the same TextMesh and still a single
            // TextMesh child.
            Label(planet);
            Assert.Same(name, planet.GetComponent<BodyNameOverlay>().Name);
            Assert.Single(Children(planet.gameObject), child => child.GetComponent<TextMesh>() != null);
        }

        [Fact]
        public void BlackHoleLabelStandsHigher() {
            // A black hole built by the star builder raises its label to 5.5 instead of 0.65.
            TextMesh name = Label(Star(SimpleBody.BodyType.BlackHole)).Name;

            Assert.Equal(new Vector3(0, 5.5f, 0), name.transform.localPosition);
        }

        [Fact]
        public void LabelIsHiddenWhenLabelsAreOff() {
            // This is set before Initialize, so the label is created already hidden.
            Bootstrap.Settings.LabelsEnabled = false;

            Assert.False(Label(Planet(true, SimpleBody.BodySubType.Rocky)).Name.gameObject.activeSelf);
        }

        [Fact]
        public void EachFrameLabelIsScaledByDistanceAndFacesAwayFromTheCamera() {
            SimpleBody planet = Planet(true, SimpleBody.BodySubType.Rocky);
            // Unequal parent scales show that the label's local scale is divided by the parent's
            // scale on each axis.
            planet.transform.localScale = new Vector3(2, 4, 2);
            TextMesh name = Label(planet).Name;
            Bootstrap.Game.Camera.transform.position = new Vector3(0, 0, -100);

            EngineLoop.RunFrame();

            // The label stands at (0, 2.6, 0), 100.0338 from the camera.
            Assert.Equal(0.5f * 100.0338f * 0.004f, name.transform.localScale.x, 5);
            // Local y is 0.25·d·0.004 because the parent's y scale is 4. Multiplied back by 4,
            // this gives d·0.004, the same world size as x, which is 0.5·d·0.004 times 2.
            Assert.Equal(0.25f * 100.0338f * 0.004f, name.transform.localScale.y, 5);
            Assert.Equal(0, name.transform.localScale.z);
            // Forward is the unit vector from the camera at (0, 0, -100) to the label, (0, 2.6,
            // 100)/100.0338, so it points away from the camera.
            Vector3 forward = name.transform.forward;
            Assert.Equal(0, forward.x, 4);
            Assert.Equal(2.6f / 100.0338f, forward.y, 4);
            Assert.Equal(100 / 100.0338f, forward.z, 4);
            Assert.True(name.transform.up.y > 0.99f);
        }

        [Fact]
        public void DestroyedBodysLabelHidesAndTheOverlayStops() {
            SimpleBody planet = Planet(true, SimpleBody.BodySubType.Rocky);
            BodyNameOverlay overlay = Label(planet);
            planet.IsDestroyed = true;

            EngineLoop.RunFrame();
            // One frame after IsDestroyed is set, the overlay has disabled itself and hidden the
            // label.
            Assert.False(overlay.enabled);
            Assert.False(overlay.Name.gameObject.activeSelf);

            // Were Update to run again, it would hide the label anew.
            Vector3 scale = overlay.Name.transform.localScale;
            overlay.Name.gameObject.SetActive(true);
            Bootstrap.Game.Camera.transform.position = new Vector3(0, 0, -100);
            EngineLoop.RunFrame();
            Assert.True(overlay.Name.gameObject.activeSelf);
            // The label stays shown and its scale unchanged although the camera moved, so no
            // Update ran on the disabled overlay.
            Assert.Equal(scale, overlay.Name.transform.localScale);
        }
    }
}
