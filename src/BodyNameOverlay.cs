using UnityEngine;
using uk.co.brirodex.pocketuniverse.game.bodies;

namespace uk.co.brirodex.pocketuniverse.game {
    public class BodyNameOverlay : MonoBehaviour {
        public TextMesh Name;

        public SimpleBody Body;

        private bool isInitialized;

        // Initializes the body name overlay, as well as some required boolean values.
        public void Initialize() {
            // Check to see if we have already initialized, and leave if we have.
            if (isInitialized) {
                return;
            }

            // Set the value such that we don't accidentally force ourselves to initialize again.
            isInitialized = true;

            // Assign the body reference and create the name text for it.
            Body = GetComponent<SimpleBody>();

            // Requires a SimpleBody on this GameObject.
            GameObject nameText = new GameObject(Body.Name);
            Name = nameText.AddComponent<TextMesh>();
            nameText.transform.SetParent(transform, false);

            Name.text = Body.Name;
            Name.alignment = TextAlignment.Center;
            Name.anchor = TextAnchor.LowerCenter;
            Name.fontSize = 64;

            if (Body.Type == SimpleBody.BodyType.BlackHole) {
                Name.transform.localPosition = new Vector3(0, 5.5f, 0);
            } else {
                Name.transform.localPosition = new Vector3(0, 0.65f, 0);
            }

            Name.color = new Color(1, 1, 1, 0.7f);

            // 3005 is past the Transparent queue (3000), so the label draws after standard
            // transparent objects.
            Name.GetComponent<MeshRenderer>().material.renderQueue = 3005;

            // Read once here only.
            Name.gameObject.SetActive(Bootstrap.GetInstance().Settings.LabelsEnabled);
        }

        // Every frame check to see if anything has changed, and update
        // any dynamics
        private void Update() {
            if (Body != null && Name != null) {
                if (Body.IsDestroyed) {
                    // Stops Update for good and hides the label.
                    enabled = false;

                    Name.gameObject.SetActive(false);
                    return;
                }
                // Figure out the vector that makes a line connecting the camera and the 
                // overlay.
                Vector3 diff = Bootstrap.GetInstance().Game.Camera.transform.position - Name.transform.position;

                float mag = diff.magnitude;

                // Apply a scale to the renderer for visibility, to be tweaked.
                Vector3 parentScale = Body.transform.lossyScale;
                // Only multiply the scale if we're above a minimal scale.
                if (parentScale.magnitude > 0.01f) {
                    // Dividing by the body's scale cancels it, and multiplying by distance keeps
                    // the on-screen size steady. At distance 100 with body scale 2, the local
                    // scale is 0.2 and the world scale 0.4.
                    Name.transform.localScale = new Vector3(1 / parentScale.x, 1 / parentScale.y, 0) * mag * 0.004f;
                }

                // Set the rotation based off of the look vector.
                Name.transform.LookAt(Name.transform.position - diff, Bootstrap.GetInstance().Game.Camera.transform.up);
            }
        }
    }
}
