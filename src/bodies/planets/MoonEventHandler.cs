/*
 * Gives moons their own event handler type, adding nothing to the base.
 */
namespace uk.co.brirodex.pocketuniverse.game.bodies.planets {
    public class MoonEventHandler : BodyEventHandler {
    }
}
