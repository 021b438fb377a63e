/*
 * Adds nothing to BodyEventHandler beyond a type of its own.
 */
namespace uk.co.brirodex.pocketuniverse.game.bodies {
    public class MeteorEventHandler : BodyEventHandler {
    }
}
