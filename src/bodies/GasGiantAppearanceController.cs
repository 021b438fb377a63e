/*
 * Extends the base look controller with a texturer, colours and turbulence values. Initialize
 * passes body and seed to the base, then stores the texturer.
 */
namespace uk.co.brirodex.pocketuniverse.game.bodies {
    public class GasGiantAppearanceController : BodyAppearanceController {
        public BodyTexturer Texturer;

        public ColorArray ColorArray;

        public float Turbulence;

        public float TurbulenceSpeed;

        public void Initialize(SimpleBody body, BodyTexturer texturer, int seed) {
            Initialize(body, seed);
            Texturer = texturer;
        }
    }
}
